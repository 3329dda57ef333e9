/*
 * A thin layer over IdentityModel's OidcClient. One client is built per facade from the options.
 * Login adds the ui_locales front-channel parameter when locales are set. Every call goes through
 * Wrap, which turns any exception the client throws into an OidcClientException with code
 * Undefined, while error results that the client returns pass through unchanged.
 */
using System;
using System.Threading.Tasks;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Results;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.Oidc
{
	/// <summary>
	/// Runs login, logout and refresh on the OIDC client; the login page gets the UI locales, and
	/// an exception of the client becomes an OidcClientException.
	/// </summary>
	public class OidcClientFacade
	{
		private readonly OidcClient _client;
		private readonly string _uiLocales;

		/// <summary>
		/// Takes the locales from the options themselves; the other constructor accepts plain
		/// OidcClientOptions with the locales given separately.
		/// </summary>
		public OidcClientFacade(OAuthClientOptions options) : this(options, options.UiLocales)
		{
		}

		public OidcClientFacade(OidcClientOptions options, string uiLocales)
		{
			Options = options;
			_uiLocales = uiLocales;
			_client = new OidcClient(options);
		}

		public OidcClientOptions Options { get; }

		public Task<LoginResult> LoginAsync()
		{
			var request = new LoginRequest();
			// Null or empty locales add no parameter, so the login request then carries no
			// ui_locales at all.
			if (!string.IsNullOrEmpty(_uiLocales))
				request.FrontChannelExtraParameters.Add("ui_locales", _uiLocales);

			return Wrap(() => _client.LoginAsync(request));
		}

		public Task<LogoutResult> LogoutAsync()
		{
			return Wrap(() => _client.LogoutAsync());
		}

		public Task<RefreshTokenResult> RefreshTokenAsync(string refreshToken)
		{
			return Wrap(() => _client.RefreshTokenAsync(refreshToken));
		}

		private static async Task<T> Wrap<T>(Func<Task<T>> call)
		{
			try
			{
				// The await must stay inside the try: returning call() unawaited would let a
				// faulted task bypass the catch.
				return await call().ConfigureAwait(false);
			}
			catch (Exception e)
			{
				throw new OidcClientException(OAuthErrorCode.Undefined, e.Message, e);
			}
		}
	}
}
