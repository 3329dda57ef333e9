using System;

namespace Taldara.Components.ComponentMessaging
{
	/// <summary>
	/// Checks the message that a subscriber receives.
	/// </summary>
	public static class SubscriptionReceiverArgumentGuard
	{
		public static void MessageArgNullGuard(object message)
		{
			if (message == null) throw new ArgumentNullException(nameof(message));
		}
	}
}
