namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken
{
	/// <summary>
	/// Body of the SAML token endpoint's answer: the SAML 2.0 assertion, Base64 encoded.
	/// </summary>
	public class SamlResponse
	{
		public string SamlToken { get; set; }
	}
}
