/*
 * Registers cows for a label with the label base service, or deregisters them, and reports the
 * outcome. RegisterCattleLabelAsync resets the label base configuration and runs
 * RegisterCattleLabelStrategyAsync through HandleRequestTaskAsync. When the strategy reports
 * failure it throws a DomainException with the collected error text; otherwise it sends
 * VALMELINNotificationSent. The strategy looks up the label base profile key for the logged-in
 * user and the selected VALMELIN number, then chooses deregistration or registration by the
 * entity's production sector.
 */
using System;
using System.Text;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.LabelBaseService.Requests;
using IxnoVan.Localizations;
using System.Threading.Tasks;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;
using IxnoVan.Domain.DataObjects;
using static IxnoVan.Domain.IxnoVanWSExceptionHandler;

namespace IxnoVan.Domain.Managers
{
    public class RegisterCattleLabelManager : IRegisterCattleLabelManager
    {
        private readonly IMessageHub _messageHub;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IAddCowLabelDeregistrationService _addCowLabelDeregistrationService;
        private readonly IAddCowLabelRegistrationService _addCowLabelRegistrationService;
        private readonly ISeldaDexProfileSettingFacadeManager _seldaDexProfileSettingFacadeManager;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;

        public RegisterCattleLabelManager(
            IMessageHub messageHub,
            IWebserviceConfigurator webserviceConfigurator,
            IAddCowLabelDeregistrationService addCowLabelDeregistrationService,
            IAddCowLabelRegistrationService addCowLabelRegistrationService,
            ISeldaDexProfileSettingFacadeManager seldaDexProfileSettingFacadeManager,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            ICurrentLoginUserInfo currentLoginUserInfo)
        {
            _messageHub = messageHub;
            _webserviceConfigurator = webserviceConfigurator;
            _addCowLabelDeregistrationService = addCowLabelDeregistrationService;
            _addCowLabelRegistrationService = addCowLabelRegistrationService;
            _seldaDexProfileSettingFacadeManager = seldaDexProfileSettingFacadeManager;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _currentLoginUserInfo = currentLoginUserInfo;
        }

        public virtual async Task RegisterCattleLabelAsync(ICattleLabelRegistrationEntity cattleLabelRegistrationEntity)
        {
            // This resets the label base configuration rather than the default one, because the
            // requests below go to the label base services.
            await _webserviceConfigurator.ResetLabelBaseConfigAsync(true);

            var (success, errorMessage) = await HandleRequestTaskAsync(RegisterCattleLabelStrategyAsync(cattleLabelRegistrationEntity));

            if (!success)
            {
                throw new DomainException(Localized.titleCattleLabelRegistration, errorMessage);
            }

            // Reached only on success, so no notification is sent for a failed registration.
            await _messageHub.SendAsync(new VALMELINNotificationSent());
        }

        /// <summary>
        /// A failed service response is reported through the returned tuple rather than by
        /// throwing, while missing profile data does throw; neither the configuration reset nor the
        /// hub message happens here.
        /// </summary>
        internal async Task<(bool success, string errorMessage)> RegisterCattleLabelStrategyAsync(ICattleLabelRegistrationEntity cattleLabelRegistrationEntity)
        {
            // Throws if no user is logged in; the profile is looked up by the user's number and
            // the currently selected VALMELIN number.
            var profile = await _seldaDexProfileSettingFacadeManager.GetSeldaDexProfileSettingAsync(_currentLoginUserInfo.CurrentUser.AgateNumber, _valmelinNumberSelectionStatus.CurrentValmelinNumber);

            var profileKey = profile?.LabelBaseProfileKey;

            // A null profile and a profile without a key both end here, before any label base
            // request is made.
            if (profileKey == null)
            {
                throw new InvalidOperationException("Label base profile key is not set.");
            }

            // Starts as success with empty text; only a response with Success false replaces it.
            var result = (success: true, errorMessage: string.Empty);

            // NotSet means the listed ear tags are deregistered; any other sector registers them
            // under that sector.
            if (cattleLabelRegistrationEntity.ProductionSectorKey == ProductionSectors.NotSet)
            {
                var cowLabelDeregistrationResponse = await _addCowLabelDeregistrationService.AddCowLabelDeregistrationAsync(CowLabelDeregistrationRequest.Create(cattleLabelRegistrationEntity.EarTagNumbers), profileKey.Value);

                if (!cowLabelDeregistrationResponse.Success)
                {
                    var sb = new StringBuilder();

                    // The message is the service's error text followed by one line per returned
                    // entry, e.g. Rejected with entry CH1 / unknown gives the lines "Rejected:"
                    // and "CH1 - unknown", each ended by Environment.NewLine.
                    sb.AppendLine(cowLabelDeregistrationResponse.ErrorMessage + ":");

                    foreach (var areResponseEntry in cowLabelDeregistrationResponse.Collection)
                    {
                        sb.AppendLine(areResponseEntry.EarTagNumber + " - " + areResponseEntry.ErrorMessage);
                    }

                    result = (false, sb.ToString());
                }
            }
            else
            {
                var cowLabelregistrationResponse = await _addCowLabelRegistrationService.AddCowLabelRegistrationAsync(CowLabelRegistrationRequest.Create(cattleLabelRegistrationEntity.ProductionSectorKey, cattleLabelRegistrationEntity.EarTagNumbers), profileKey.Value);

                if (!cowLabelregistrationResponse.Success)
                {
                    var sb = new StringBuilder();

                    sb.AppendLine(cowLabelregistrationResponse.ErrorMessage + ":");

                    foreach (var areResponseEntry in cowLabelregistrationResponse.Collection)
                    {
                        sb.AppendLine(areResponseEntry.EarTagNumber + " - " + areResponseEntry.ErrorMessage);
                    }

                    result = (false, sb.ToString());
                }
            }

            return result;
        }
    }
}
