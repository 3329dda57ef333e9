using System;
using System.Threading.Tasks;

namespace Taldara.Components.ComponentMessaging
{
	/// <summary>
	/// Publishes event messages to the handlers subscribed to their type.
	/// </summary>
	public interface IMessageHub
	{
		/// <summary>
		/// Records that messages of type TMessage are sent by TSender.
		/// </summary>
		void Register<TMessage, TSender>();

		void Subscribe<TMessage>(Func<TMessage, Task> handler);

		/// <summary>
		/// Removes every handler of TMessage whose target is the subscriber.
		/// </summary>
		void Unsubscribe<TMessage>(object subscriber);

		/// <summary>
		/// Awaits each handler subscribed to TMessage, in the order of subscription.
		/// </summary>
		Task SendAsync<TMessage>(TMessage message);
	}
}
