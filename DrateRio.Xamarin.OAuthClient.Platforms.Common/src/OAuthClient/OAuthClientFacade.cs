/*
 * Wraps an OpenID Connect client so callers get login, logout, access-token and SAML-token
 * operations whose failures come back as OAuthClientResult values carrying an OAuthErrorCode. The
 * state shared across methods lives in Xamarin.Essentials SecureStorage under four keys: the
 * parsed access token as JSON, its expiry in round-trip "O" format, the refresh token, and the
 * parsed SAML token as JSON. Login clears all four keys and writes the first three. Access-token
 * reads refresh first when the stored expiry is missing or within two minutes. SAML reads use the
 * cached token unless it is missing or within one minute of expiry; otherwise they fetch a new
 * token from an HTTP endpoint with the bearer access token, store it, and read storage once more.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.ExtensionMethods;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.Oidc;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Results;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;

// ReSharper disable once CheckNamespace
namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient
{
	public class OAuthClientFacade : IOAuthClientFacade
	{
		private readonly ILogger _logger;
		/// <summary>
		/// Every browser and token-endpoint call (login, logout, refresh) goes through this facade.
		/// </summary>
		private readonly OidcClientFacade _oidc;
		private readonly string _samlEndpointAddress;
		private readonly ISamlHelper _samlHelper;
		private readonly IAccessTokenHelper _accessTokenHelper;
		/// <summary>
		/// Built in the constructor, so a malformed URI string throws UriFormatException at
		/// construction rather than on the first SAML request.
		/// </summary>
		private readonly Uri _samlTokenUri;

		/// <summary>
		/// The helper parameters fall back to the concrete SamlHelper and AccessTokenHelper when
		/// null, so other implementations can be injected. A null options argument throws
		/// NullReferenceException at the first line.
		/// </summary>
		internal OAuthClientFacade(OAuthClientOptions options, ISamlHelper samlHelper = null, IAccessTokenHelper accessTokenHelper = null)
		{
			_logger = options.LoggerFactory.CreateLogger<OAuthClientFacade>();
			_samlHelper = samlHelper ?? new SamlHelper();
			_accessTokenHelper = accessTokenHelper ?? new AccessTokenHelper();
			_oidc = new OidcClientFacade(options);
			_samlTokenUri = new Uri(options.SamlTokenUri);
			_samlEndpointAddress = options.SamlEndpointAddress;
		}

		/// <summary>
		/// Variant taking OidcClientOptions directly; uiLocales is passed only to the
		/// OidcClientFacade.
		/// </summary>
		internal OAuthClientFacade(
			OidcClientOptions options,
			string samlTokenUri,
			string samlEndpointAddress,
			string uiLocales,
			ISamlHelper samlHelper = null,
			IAccessTokenHelper accessTokenHelper = null)
		{
			_logger = options.LoggerFactory.CreateLogger<OAuthClientFacade>();
			_oidc = new OidcClientFacade(options, uiLocales);
			_samlTokenUri = new Uri(samlTokenUri);
			_samlEndpointAddress = samlEndpointAddress;
			_samlHelper = samlHelper ?? new SamlHelper();
			_accessTokenHelper = accessTokenHelper ?? new AccessTokenHelper();
		}

		public async Task<OAuthClientResult<LoginResult>> LoginAsync()
		{
			_logger.LogTrace("LoginAsync");
			_logger.LogInformation("Starting LoginAsync from OidcClient.");
			_logger.LogInformation("Login on authority '{Authority}'", _oidc.Options.Authority);

			try
			{
				var result = await _oidc.LoginAsync().ConfigureAwait(false);

				if (result.IsError)
				{
					_logger.LogWarning("LoginResult was: {Error}", result.Error);

					// Matching the exact error text "UserCancel" lets callers tell a cancelled
					// browser flow apart from a real failure.
					if (result.Error == "UserCancel")
						return new OAuthClientResult<LoginResult>(OAuthErrorCode.UserCancel, result.Error);

					return new OAuthClientResult<LoginResult>(OAuthErrorCode.LoginError, result.Error);
				}

				_logger.LogInformation(
					"Login was successful. Granted scope values: '{Scope}'",
					result.TokenResponse.TryGet("scope"));

				// Clearing first also drops the cached SAML token from an earlier session, because
				// SAML fetches rely on the access token stored next. The boolean result is not
				// checked, so the login continues even if removal failed.
				RemoveAllTokens();

				try
				{
					_logger.LogInformation("Going to parse and json serialize the retrieved oauth access token");
					var parseAndSerializeEncodedAccessToken = this.ParseAndSerializeEncodedAccessToken(result.AccessToken);

					_logger.LogInformation(
						"Going to store AccessToken, Validity and RefreshToken in SecureStorage");
					_logger.LogDebug(
						$"Storing AccessToken: {result.AccessToken.StripDownToLastCharacters()} with Validity until: {result.AccessTokenExpiration:O}");
					_logger.LogDebug($"Storing RefreshToken: {result.RefreshToken.StripDownToLastCharacters()}");
					await SecureStorage.SetAsync("ParsedAccessToken", parseAndSerializeEncodedAccessToken)
						.ConfigureAwait(false);
					// The "O" round-trip format is what MustRefreshTokens later reads back with
					// DateTime.Parse.
					await SecureStorage.SetAsync("AccessTokenValidity", result.AccessTokenExpiration.ToString("O"))
						.ConfigureAwait(false);
					await SecureStorage.SetAsync("RefreshToken", result.RefreshToken).ConfigureAwait(false);
				}
				catch (Exception e)
				{
					_logger.LogError(
						e,
						"Error while trying to store AccessToken, Validity and RefreshToken in SecureStorage");
					return new OAuthClientResult<LoginResult>(
						OAuthErrorCode.NoSecureStorage,
						e.Message + Environment.NewLine + e.StackTrace);
				}

				return new OAuthClientResult<LoginResult>(result);
			}
			catch (OidcClientException e)
			{
				return new OAuthClientResult<LoginResult>(e.ErrorCode, e.Message);
			}
		}

		/// <summary>
		/// With the default of true, the browser session is ended as well; with false, only the
		/// local tokens are cleared.
		/// </summary>
		public async Task<OAuthClientResult<bool>> LogoutAsync(bool includingBrowserSession = true)
		{
			_logger.LogTrace("LogoutAsync");
			if (!includingBrowserSession)
				return LogoutWithoutBrowserSession();

			return await LogoutIncludingBrowserSession().ConfigureAwait(false);
		}

		public async Task<OAuthClientResult<ParsedSamlResponse>> GetSamlAsync()
		{
			_logger.LogTrace("GetSamlAsync");
			return await GetSaml(false).ConfigureAwait(false);
		}

		public async Task<OAuthClientResult<ParsedAccessTokenResponse>> GetAccessTokenAsync()
		{
			_logger.LogTrace("GetAccessTokenAsync");
			try
			{
				string accessTokenValidity;
				try
				{
					_logger.LogInformation("Trying to get AccessTokenValidity from SecureStorage");
					accessTokenValidity =
						await SecureStorage.GetAsync("AccessTokenValidity").ConfigureAwait(false);
				}
				catch (Exception e)
				{
					_logger.LogError(e, "Error while reading AccessTokenValidity from SecureStorage");
					return new OAuthClientResult<ParsedAccessTokenResponse>(
						OAuthErrorCode.NoSecureStorage,
						e.Message + Environment.NewLine + e.StackTrace);
				}

				// This is true when no expiry is stored, as after a logout, or when the token
				// expires within two minutes. In both cases the refresh runs before the stored
				// token is returned.
				if (MustRefreshTokens(accessTokenValidity))
					try
					{
						// RefreshTokensAsync throws NoRefreshPossibleException when no refresh
						// token is stored or the server returns an error result. In that case the
						// caller has to log in again.
						await this.RefreshTokensAsync().ConfigureAwait(false);
					}
					catch (NoRefreshPossibleException e)
					{
						_logger.LogInformation(e, "refresh failed");
						return new OAuthClientResult<ParsedAccessTokenResponse>(
							OAuthErrorCode.NoRefreshPossible,
							e.Message);
					}
					catch (OidcClientException e)
					{
						_logger.LogError(e, "Call on OAuth server failed");
						return new OAuthClientResult<ParsedAccessTokenResponse>(e.ErrorCode, e.Message);
					}

				_logger.LogInformation("Going to read and deserialize access token from SecureStorage");
				// Any failure while reading or deserializing the stored token falls through to the
				// outer catch and is reported as Undefined.
				return new OAuthClientResult<ParsedAccessTokenResponse>(
					await GetParsedAccessTokenFromSecureStorage());
			}
			catch (Exception e)
			{
				_logger.LogError(
					e,
					"Unexpected error occurred (perhaps something went wrong accessing SecureStorage)");
				return new OAuthClientResult<ParsedAccessTokenResponse>(
					OAuthErrorCode.Undefined,
					e.Message + Environment.NewLine + e.StackTrace);
			}
		}

		/// <summary>
		/// Clears local storage only; the identity provider session stays active.
		/// </summary>
		private OAuthClientResult<bool> LogoutWithoutBrowserSession()
		{
			_logger.LogTrace("LogoutWithoutBrowserSession");
			if (RemoveAllTokens()) return new OAuthClientResult<bool>(true);

			_logger.LogInformation("Tokens could not be removed by logout");
			return new OAuthClientResult<bool>(
				OAuthErrorCode.NoSecureStorage,
				"Logout failed because secure storage could not be cleared!");
		}

		private async Task<OAuthClientResult<bool>> LogoutIncludingBrowserSession()
		{
			_logger.LogTrace("LogoutIncludingBrowserSession");
			try
			{
				var result = await _oidc.LogoutAsync().ConfigureAwait(false);
				if (!result.IsError)
				{
					_logger.LogInformation("Browser logout ended with a successful result");
					if (RemoveAllTokens()) return new OAuthClientResult<bool>(true);
				}
				else
				{
					_logger.LogWarning("Browser logout ended with an error");
					_logger.LogDebug(
						"Error: " + result.Error + ", Response: " + result.Response);
					if (RemoveAllTokens())
					{
						_logger.LogInformation("All Tokens removed by logout, but not logged out in Browser");
						return new OAuthClientResult<bool>(
							OAuthErrorCode.LoggedOutButNotInBrowser,
							result.Error);
					}
				}

				// Reached only when RemoveAllTokens returned false on either branch.
				return new OAuthClientResult<bool>(
					OAuthErrorCode.NoSecureStorage,
					"Logout failed because secure storage could not be cleared!");
			}
			catch (OidcClientException e)
			{
				_logger.LogWarning("Browser Logout gave an Exception.");
				_logger.LogDebug($"Error: {e.ErrorCode}, Message: {e.Message}.");
				return new OAuthClientResult<bool>(e.ErrorCode, e.Message);
			}
		}

		/// <summary>
		/// Removes the three token keys and the SAML key. The first exception stops the sequence
		/// and returns false, so later keys may still be present. True means no exception was
		/// thrown, not that the keys existed.
		/// </summary>
		private bool RemoveAllTokens()
		{
			_logger.LogTrace("RemoveAllTokens");
			try
			{
				_logger.LogInformation("Going to remove AccessToken, Validity, RefreshToken and SamlToken from SecureStorage");
				SecureStorage.Remove("ParsedAccessToken");
				SecureStorage.Remove("AccessTokenValidity");
				SecureStorage.Remove("RefreshToken");
				SecureStorage.Remove("ParsedSamlToken");
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error while removing AccessToken, Validity, RefreshToken and SamlToken from SecureStorage");
				return false;
			}

			_logger.LogInformation("Successfully removed AccessToken, Validity, RefreshToken and SamlToken from SecureStorage");

			return true;
		}

		/// <summary>
		/// Reads the cached SAML token and fetches a new one at most once. For example, with
		/// storage empty and lastTry false, it calls GetAndSaveSaml(false), then GetSaml(true)
		/// rereads storage. If the token is still missing or near expiry on that second pass, it
		/// returns Undefined with "Could not get SamlToken!".
		/// </summary>
		private async Task<OAuthClientResult<ParsedSamlResponse>> GetSaml(bool lastTry)
		{
			_logger.LogTrace($"{nameof(GetSaml)}(lastTry={lastTry})");
			var samlInvalid = false;
			string samlJson;
			try
			{
				_logger.LogInformation("Trying to get SamlToken from SecureStorage");
				samlJson = await SecureStorage.GetAsync("ParsedSamlToken").ConfigureAwait(false);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error while reading SamlToken from SecureStorage");
				return new OAuthClientResult<ParsedSamlResponse>(
					OAuthErrorCode.NoSecureStorage,
					e.Message + Environment.NewLine + e.StackTrace);
			}

			if (!string.IsNullOrWhiteSpace(samlJson))
			{
				_logger.LogInformation("Found SamlToken from SecureStorage");
				try
				{
					var parsedSamlResponse = JsonConvert.DeserializeObject<ParsedSamlResponse>(samlJson);
					// Validto is compared against local time plus one minute, so a token that
					// expires in 30 seconds is treated as invalid and refetched.
					if (parsedSamlResponse.Validto > DateTime.Now.Add(SamlTokenRefreshOffset))
					{
						_logger.LogInformation(
							"SamlToken from SecureStorage is still valid (for at least 1 minute)");
						_logger.LogDebug($"SamlToken from SecureStorage SessionIndex: {parsedSamlResponse.SessionIndex.StripDownToLastCharacters()}");
						return new OAuthClientResult<ParsedSamlResponse>(parsedSamlResponse);
					}

					_logger.LogInformation(
						$"SamlToken from SecureStorage is not valid anymore (Validity={parsedSamlResponse.Validto:O})");
					// An expired SAML token forces the following fetch to refresh the access
					// token, even if the stored access-token expiry still looks valid.
					samlInvalid = true;
				}
				catch (Exception e)
				{
					_logger.LogError(e, "Error while parsing SamlToken from SecureStorage");
					return new OAuthClientResult<ParsedSamlResponse>(
						OAuthErrorCode.SamlParseError,
						e.Message + Environment.NewLine + e.StackTrace);
				}
			}
			else
			{
				_logger.LogInformation("SamlToken was null or empty in SecureStorage");
			}

			// lastTry stops the recursion, so a server that keeps returning an unusable token
			// cannot cause an endless loop.
			if (!lastTry)
			{
				try
				{
					_logger.LogInformation($"Trying to get SamlToken from Server (and forcing that access token is refreshed: {samlInvalid})");
					var getAndSaveSamlResult = await GetAndSaveSaml(samlInvalid).ConfigureAwait(false);
					if (getAndSaveSamlResult.HasError)
					{
						_logger.LogError($"Error while getting SamlToken from Server => ErrorCode: {getAndSaveSamlResult.OAuthErrorCode}, ErrorMessage: {getAndSaveSamlResult.ErrorMessage}");
						return new OAuthClientResult<ParsedSamlResponse>(
							getAndSaveSamlResult.OAuthErrorCode.Value,
							getAndSaveSamlResult.ErrorMessage);
					}

					// Rereads from storage so that the freshly saved token goes through the same
					// deserialize and validity check.
					return await GetSaml(true).ConfigureAwait(false);
				}
				catch (Exception e)
				{
					_logger.LogError(e, "Error while getting SamlToken from Server");
					return new OAuthClientResult<ParsedSamlResponse>(
						OAuthErrorCode.Undefined,
						e.Message + Environment.NewLine + e.StackTrace);
				}
			}

			_logger.LogInformation("Could not get SamlToken!");
			return new OAuthClientResult<ParsedSamlResponse>(OAuthErrorCode.Undefined, "Could not get SamlToken!");
		}

		/// <summary>
		/// Refreshes the access token if forced or near expiry, posts to the SAML endpoint with it
		/// as a bearer token, then parses and stores the response. Exceptions are mapped to
		/// specific error codes, with Undefined as the fallback.
		/// </summary>
		private async Task<OAuthClientResult<bool>> GetAndSaveSaml(bool forceRefresh)
		{
			_logger.LogTrace("GetAndSaveSaml");
			try
			{
				_logger.LogInformation("Going to delete SamlToken from SecureStorage");
				// Removing the cached token first means a failed fetch leaves no stale SAML token
				// behind for the next GetSaml call.
				SecureStorage.Remove("ParsedSamlToken");
				_logger.LogInformation("Deleted SamlToken, reading AccessTokenValidity from SecureStorage");
				var accessTokenValidity = await SecureStorage.GetAsync("AccessTokenValidity").ConfigureAwait(false);

				// forceRefresh covers the case where the server rejected the SAML token even
				// though the stored access-token expiry had not yet passed.
				if (forceRefresh || MustRefreshTokens(accessTokenValidity))
				{
					_logger.LogInformation(
						$"ForceRefresh is set or AccessTokenValidity is either not saved or no longer valid. (Value: {accessTokenValidity}, ForceRefresh: {forceRefresh})");
					_logger.LogInformation("Going to refresh AccessToken");
					await this.RefreshTokensAsync().ConfigureAwait(false);
				}
				else
				{
					_logger.LogInformation("AccessToken is still valid for at least 2 minutes");
				}

				_logger.LogInformation("Going to get encoded ParsedAccessToken from SecureStorage");
				// If no parsed access token is stored, this deserialize step fails and lands in
				// the general catch as Undefined.
				var encodedAccessToken = (await GetParsedAccessTokenFromSecureStorage().ConfigureAwait(false))
					.EncodedAccessToken;
				_logger.LogInformation($"Read AccessToken from SecureStorage: {encodedAccessToken.StripDownToLastCharacters()}");

				HttpResponseMessage response;
				// A new client is created and disposed for each request. The response can still be
				// read after disposal because PostAsync buffers the response content by default.
				using (var apiClient = new HttpClient())
				{
					apiClient.SetBearerToken(encodedAccessToken);

					_logger.LogInformation($"Going to get SamlToken from base adress: {apiClient.BaseAddress}");
					// The request body is the compact JSON object {"endpointAddress": value}.
					var data = new JObject {{"endpointAddress", _samlEndpointAddress}};

					var content = new StringContent(data.ToString(Formatting.None));
					// This replaces StringContent's default text/plain content type with
					// application/json.
					content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

					_logger.LogInformation($"Going to POST to {_samlTokenUri}"); 
					var contentString = await content.ReadAsStringAsync().ConfigureAwait(false);
					_logger.LogInformation($"sending content: {contentString} with contentType {content.Headers.ContentType}");
					response = await apiClient.PostAsync(_samlTokenUri, content)
						.ConfigureAwait(false);
				}

				// Any non-success status becomes SamlRequestError, with the status code and reason
				// phrase in the message.
				if (response.IsSuccessStatusCode)
				{
					_logger.LogInformation("Received Success Status code");
					var jsonSaml = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					_logger.LogInformation("Going to deserialize Json response");
					var samlResponse = JsonConvert.DeserializeObject<SamlResponse>(jsonSaml);
					_logger.LogInformation("Deserializing Json response worked, going to parse Saml response");
					// A SAML response that cannot be parsed raises SamlParseException, which is
					// mapped to SamlParseError below.
					var parsedSamlResponse = _samlHelper.ParseSamlResponse(samlResponse);
					_logger.LogInformation($"Going to set SamlToken (SessionIndex: {parsedSamlResponse.SessionIndex.StripDownToLastCharacters()}) to SecureStorage");
					await SecureStorage
						.SetAsync("ParsedSamlToken", JsonConvert.SerializeObject(parsedSamlResponse))
						.ConfigureAwait(false);
					return new OAuthClientResult<bool>(true);
				}

				_logger.LogError($"Had error for samlToken request. status code: {response.StatusCode}, reason: {response.ReasonPhrase}");
				return new OAuthClientResult<bool>(OAuthErrorCode.SamlRequestError,
					$"Status Code: {response.StatusCode}, {response.ReasonPhrase}");
			}
			catch (NoRefreshPossibleException e)
			{
				_logger.LogInformation(e, "refresh failed");
				return new OAuthClientResult<bool>(OAuthErrorCode.NoRefreshPossible, e.Message);
			}
			catch (OidcClientException e)
			{
				_logger.LogError(e, "Call on OAuth server failed");
				return new OAuthClientResult<bool>(e.ErrorCode, e.Message);
			}
			catch (SamlParseException e)
			{
				_logger.LogError(e, "Saml could not be parsed");
				return new OAuthClientResult<bool>(OAuthErrorCode.SamlParseError, e.Message);
			}
			catch (AccessTokenParseException e)
			{
				_logger.LogError(e, "OAuth access token response could not be parsed");
				return new OAuthClientResult<bool>(OAuthErrorCode.AccessTokenParseError, e.Message);
			}
			catch (Exception e)
			{
				_logger.LogError(
					e,
					"Unexpected error occurred (perhaps something went wrong accessing SecureStorage)");
				return new OAuthClientResult<bool>(
					OAuthErrorCode.Undefined,
					e.Message + Environment.NewLine + e.StackTrace);
			}
		}

		/// <summary>
		/// Example: with a stored expiry of 10:01 and a current time of 10:00, the threshold is
		/// 10:02, so a refresh is needed. An empty or null value also requires a refresh. A value
		/// that cannot be parsed throws FormatException to the caller's catch.
		/// </summary>
		private static bool MustRefreshTokens(string accessTokenValidity)
		{
			return string.IsNullOrEmpty(accessTokenValidity) ||
			       DateTime.Parse(accessTokenValidity) <= DateTime.Now.Add(AccessTokenRefreshOffset);
		}

		/// <summary>
		/// Throws instead of returning a result, so each caller maps the exceptions to its own
		/// result type. It rewrites the three access-token keys in the same order as login and
		/// leaves the SAML key untouched.
		/// </summary>
		private async Task RefreshTokensAsync()
		{
			_logger.LogTrace("RefreshTokensAsync");
			_logger.LogInformation("Going to read refreshToken from SecureStorage");
			var refreshToken = await SecureStorage.GetAsync("RefreshToken").ConfigureAwait(false);
			if (string.IsNullOrWhiteSpace(refreshToken))
				throw new NoRefreshPossibleException("No refresh possible: There is no refresh token saved!");

			_logger.LogInformation($"Going to call refresh on OidcClient with refresh token: {refreshToken.StripDownToLastCharacters()}");
			var result = await _oidc.RefreshTokenAsync(refreshToken);

			if (result.IsError)
			{
				_logger.LogInformation($"Received an error result from refresh: {result.Error}");
				throw new NoRefreshPossibleException("No refresh possible: " + result.Error);
			}

			_logger.LogInformation("Going to parse and json serialize the retrieved oauth access token");
			var parseAndSerializeEncodedAccessToken =
				this.ParseAndSerializeEncodedAccessToken(result.AccessToken);

			_logger.LogInformation("Going to set AccessToken, AccessTokenValidity and RefreshToken to SecureStorage");
			await SecureStorage.SetAsync("ParsedAccessToken", parseAndSerializeEncodedAccessToken)
				.ConfigureAwait(false);
			await SecureStorage.SetAsync("AccessTokenValidity", result.AccessTokenExpiration.ToString("O"))
				.ConfigureAwait(false);
			// The new refresh token replaces the old one, so the next refresh uses the token the
			// server returned this time.
			await SecureStorage.SetAsync("RefreshToken", result.RefreshToken).ConfigureAwait(false);
			_logger.LogDebug($"AccessToken {result.AccessToken.StripDownToLastCharacters()}, AccessTokenValidity {result.AccessTokenExpiration:O} and RefreshToken {result.RefreshToken.StripDownToLastCharacters()} were set in SecureStorage");
		}

		/// <summary>
		/// Returns null when nothing is stored only if the deserializer accepts a null input.
		/// Callers therefore wrap this call in a catch for any exception.
		/// </summary>
		private static async Task<ParsedAccessTokenResponse> GetParsedAccessTokenFromSecureStorage()
		{
			return JsonConvert.DeserializeObject<ParsedAccessTokenResponse>(
				await SecureStorage.GetAsync("ParsedAccessToken").ConfigureAwait(false));
		}

		/// <summary>
		/// Serializes to JSON because SecureStorage stores only strings. Parse failures from the
		/// helper propagate to the caller.
		/// </summary>
		private string ParseAndSerializeEncodedAccessToken(string encodedAccessToken)
		{
			return JsonConvert.SerializeObject(_accessTokenHelper.ParseAccessToken(encodedAccessToken));
		}

		/// <summary>
		/// A SAML token counts as usable only while more than one minute of validity remains.
		/// </summary>
		private static readonly TimeSpan SamlTokenRefreshOffset = TimeSpan.FromMinutes(1);
		/// <summary>
		/// An access token is refreshed once two minutes or less of its validity remain.
		/// </summary>
		private static readonly TimeSpan AccessTokenRefreshOffset = TimeSpan.FromMinutes(2);
	}
}
