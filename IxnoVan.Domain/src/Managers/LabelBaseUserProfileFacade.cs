/*
 * Holds the current user's label-base token, profile key and membership flag, and refreshes them
 * from the stored SeldaDex profile setting. InitializeMembershipActivationAsync clears the flag
 * and key and resets the web service label-base configuration. It then loads the stored values and
 * announces activation on the message hub only when the loaded flag is true. PostInitializeAsync
 * broadcasts the current flag, so it reports whatever the last initialization or setter left in
 * place.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class LabelBaseUserProfileFacade : ILabelBaseUserProfileFacade
    {
        readonly IWebserviceConfigurator _webserviceConfigurator;
        readonly IMessageHub _messageHub;
        readonly ISeldaDexProfileSettingFacadeManager _seldaDexProfileSettingFacadeManager;

        public LabelBaseUserProfileFacade( 
            IWebserviceConfigurator webserviceConfigurator,
            IMessageHub messageHub,
            ISeldaDexProfileSettingFacadeManager seldaDexProfileSettingFacadeManager )
        {
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException( nameof( webserviceConfigurator ) );
            _seldaDexProfileSettingFacadeManager = seldaDexProfileSettingFacadeManager ?? throw new ArgumentNullException( nameof( seldaDexProfileSettingFacadeManager ) );
            _messageHub = messageHub ?? throw new ArgumentNullException( nameof( messageHub ) );
        }

        /// <summary>
        /// These values are filled by InitializeMembershipActivationAsync, but the public setters
        /// let other code overwrite them between initializations.
        /// </summary>
        public virtual string LabelBaseToken { get; set; }
        public virtual int? LabelBaseProfileKey { get; set; }
        public virtual bool IsMembershipActivated { get; set; }

        /// <summary>
        /// Sends the flag as it currently stands; called before any initialization, it reports
        /// false unless the property was set elsewhere.
        /// </summary>
        public virtual async Task PostInitializeAsync()
        {
            await _messageHub.SendAsync( LabelBaseUserProfileIsConfiguredMessage.Create( IsMembershipActivated ) );
        }

        public virtual async Task InitializeMembershipActivationAsync( string agateNumber, int? valmelinNumber )
        {
            // The flag and key are cleared before the awaits, so readers see no active membership
            // or key while the reset and lookup are pending. LabelBaseToken is not cleared and
            // keeps its previous value until the stored token is assigned.
            IsMembershipActivated = false;
            LabelBaseProfileKey = null;
            await _webserviceConfigurator.ResetLabelBaseConfigAsync( true );
            // When no stored setting matches, the query manager returns
            // IpsSuisseProfile.Default(), so all three values come from that default.
            var seldaDexLabelBaseUserProfileSetting = await GetSeldaDexLabelBaseUserProfileSettingAsync( agateNumber, valmelinNumber );
            LabelBaseToken = seldaDexLabelBaseUserProfileSetting.labelBaseToken;
            IsMembershipActivated = seldaDexLabelBaseUserProfileSetting.isMembershipActivated;
            LabelBaseProfileKey = seldaDexLabelBaseUserProfileSetting.labelBaseProfileKey;

            if ( IsMembershipActivated )
            {
                await _messageHub.SendAsync( LabelBaseMembershipActivatedMessage.Create() );
            }
        }

        /// <summary>
        /// Unpacks the stored profile into a tuple so the caller can assign the three values
        /// together after a single await.
        /// </summary>
        async Task<(string labelBaseToken, bool isMembershipActivated, int? labelBaseProfileKey)> GetSeldaDexLabelBaseUserProfileSettingAsync( string agateNumber, int? valmelinNumber )
        {
            var labelBaseProfile = await _seldaDexProfileSettingFacadeManager.GetSeldaDexProfileSettingAsync( agateNumber, valmelinNumber );
            return ( labelBaseProfile.LabelBaseToken, labelBaseProfile.IsMembershipActivated, labelBaseProfile.LabelBaseProfileKey );
        }
    }
}
