/*
 * Contract that reads a SamlResponse into its parsed assertion values.
 */
namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken
{
	public interface ISamlHelper
	{
		ParsedSamlResponse ParseSamlResponse(SamlResponse samlResponse);
	}
}
