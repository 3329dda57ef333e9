/*
 * Supplies the OAuth facade used by the login, logout, SAML and token classes, building it from
 * the client options held by the options setting. Both collaborators are required at construction.
 */
using System;

using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;

namespace Taldara.Components.OAuthClient.Extra
{
    public class OAuthClientFacadeSetting : IOAuthClientFacadeSetting<IOAuthClientFacade>
    {
        private readonly IOAuthClientFacadeFactory _oAuthClientFacadeFactory;
        private readonly IOpenAuthClientOptionsSetting<OAuthClientOptions> _openAuthClientOptionsSetting;
        private IOAuthClientFacade _oAuthClientFacade;

        public OAuthClientFacadeSetting(
            IOAuthClientFacadeFactory oAuthClientFacadeFactory,
            IOpenAuthClientOptionsSetting<OAuthClientOptions> openAuthClientOptionsSetting)
        {
            _oAuthClientFacadeFactory = oAuthClientFacadeFactory ?? throw new ArgumentNullException(nameof(oAuthClientFacadeFactory));
            _openAuthClientOptionsSetting = openAuthClientOptionsSetting ?? throw new ArgumentNullException(nameof(openAuthClientOptionsSetting));
        }
        
        /// <summary>
        /// Before building, ClientOptions is read, and if it comes back null the default options
        /// are set on the setting. The facade is then created from the setting's options at that
        /// moment.
        /// </summary>
        public virtual IOAuthClientFacade Value
        {
            get
            {
                if (_openAuthClientOptionsSetting.ClientOptions == null)
                {
                    _openAuthClientOptionsSetting.SetDefaultOpenAuthClientOptions();
                }

                // Each read creates a new facade from the current options, and the field keeps
                // only the latest one.
                _oAuthClientFacade = _oAuthClientFacadeFactory.CreateOAuthClientFacade(_openAuthClientOptionsSetting.ClientOptions, null, null);

                return _oAuthClientFacade;
            }
        }
    }
}
