using IdentityModel.OidcClient;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient
{
	/// <summary>
	/// OIDC client options plus the SAML token endpoint, its endpoint address and the UI locales
	/// sent to the login page.
	/// </summary>
	public class OAuthClientOptions : OidcClientOptions
	{
		public OAuthClientOptions()
		{
			Scope = "openid profile";
		}

		public string SamlTokenUri { get; set; }

		public string SamlEndpointAddress { get; set; }

		public string UiLocales { get; set; }

		public string LogoutRedirectUri
		{
			get => PostLogoutRedirectUri;
			set => PostLogoutRedirectUri = value;
		}
	}
}
