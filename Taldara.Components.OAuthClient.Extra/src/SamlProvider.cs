/*
 * Requests a SAML token through the OAuth facade and converts the library's result wrapper into an
 * ISamlResult with an injected factory.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken;

namespace Taldara.Components.OAuthClient.Extra
{
    public class SamlProvider : ISamlProvider
    {
        private readonly IOAuthClientFacadeSetting<IOAuthClientFacade> _oAuthClientFacadeSetting;
        private readonly Func<OAuthClientResult<ParsedSamlResponse>, ISamlResult> _samlResultFactory;

        public SamlProvider(
            IOAuthClientFacadeSetting<IOAuthClientFacade> oAuthClientFacadeSetting,
            Func<OAuthClientResult<ParsedSamlResponse>, ISamlResult> samlResultFactory)
        {
            _oAuthClientFacadeSetting = oAuthClientFacadeSetting ?? throw new ArgumentNullException(nameof(oAuthClientFacadeSetting));
            _samlResultFactory = samlResultFactory;
        }

        public virtual async Task<ISamlResult> GetSamlAsync()
        {
            // The facade comes from the setting on each call, so it uses the client options
            // current at that time.
            IOAuthClientFacade oAuthClientFacade = _oAuthClientFacadeSetting.Value;

            OAuthClientResult<ParsedSamlResponse> result = await oAuthClientFacade.GetSamlAsync();

            // The result goes to the factory whether or not it carries an error; nothing here
            // inspects it or throws on it.
            return _samlResultFactory(result);
        }
    }
}
