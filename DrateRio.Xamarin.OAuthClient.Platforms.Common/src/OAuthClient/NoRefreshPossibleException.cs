using System;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient
{
	/// <summary>
	/// Thrown when no refresh token is stored or the provider refuses the refresh.
	/// </summary>
	public class NoRefreshPossibleException : Exception
	{
		public NoRefreshPossibleException(string message) : base(message)
		{
		}
	}
}
