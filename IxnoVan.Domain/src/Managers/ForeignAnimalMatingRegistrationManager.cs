/*
 * Fills in and submits mating registrations through two services. InitializeAsync resets the
 * webservice configuration and builds a working focus from the current VALMELIN number selection.
 * It then asks animal tracing for the cattle detail of the registry's ear tag and writes the
 * animal's current husbandry back into the registry object. RegisterZoMatingAsync resets the
 * configuration again, sends the registry as a webservice contract together with its ear tag, and
 * then publishes a success message on the message hub. Neither entry point keeps state of its own;
 * both read the shared selection status, so results follow whatever VALMELIN number is selected at
 * call time.
 */
using System;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using VALMELIN.AnimalTracing;
using WorkingFocusType = VALMELIN.AnimalTracing.WorkingFocusType;
using System.Threading.Tasks;
using IxnoVan.Domain.Common;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.Domain.Managers
{
    public class ForeignAnimalMatingRegistrationManager : IForeignAnimalMatingRegistrationManager, IZoMatingRegistryInitializer, IZoMatingRegistrar
    {
        private readonly IMessageHub _messageHub;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IIxnoVanWS _webService;
        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        public ForeignAnimalMatingRegistrationManager(IMessageHub messageHub, IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, IIxnoVanWS webService, IAnimalTracing animalTracing, IWebserviceConfigurator webserviceConfigurator)
        {
            _messageHub = messageHub;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _webserviceConfigurator = webserviceConfigurator;
            _webService = webService;
            _animalTracing = animalTracing;
        }

        public virtual async Task InitializeAsync(IInitialZoMatingRegistry initialZoMatingRegistry)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            var wfa = GetWorkingFocusArray();
            // Unlike the registration call below, this request passes no message title to the
            // exception handler.
            var cattleDetailResponse = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalTracing.GetCattleDetailV3Async(wfa, initialZoMatingRegistry.EarTagNumber));
            
            // ValmelinNumber is set to the animal's current husbandry. It becomes null when the
            // response or any nested level is missing, including after a handled failure that
            // yields no response.
            initialZoMatingRegistry.ValmelinNumber = cattleDetailResponse?.GetCattleDetailV3Result?.CattleDetail?.CurrentHusbandry;
        }

        /// <summary>
        /// Builds a one-element array holding the current VALMELIN number. Its focus type is taken from
        /// GetWorkingFocusType(true).
        /// </summary>
        protected virtual WorkingFocusArray GetWorkingFocusArray()
        {
            WorkingFocusArray wfa = new WorkingFocusArray
            {
                new WorkingFocus()
                {
                    // Read at call time, so a selection change between InitializeAsync calls
                    // changes the working focus sent to animal tracing.
                    VALMELINNumber = _valmelinNumberSelectionStatus.CurrentValmelinNumber,
                    WorkingFocusType = (int)_valmelinNumberSelectionStatus.GetWorkingFocusType(true),
                }
            };

            return wfa;
        }

        public virtual async Task RegisterZoMatingAsync(IZoMatingRegistry zoMatingRegistry)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // The registry is converted with ToWebServiceContract on each call, and its ear tag is
            // passed separately alongside the contract.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                Localized.titleForeignAnimalMatingRegistration,
                _webService.RegisterZoInseminationAsync(zoMatingRegistry.ToWebServiceContract(), zoMatingRegistry.EarTagNumber));

            // Sent only after the awaited registration call completes, so listeners react after
            // the webservice write.
            await _messageHub.SendAsync(new ZoMatingRegistrySuccessfullyMessage());
        }
    }
}
