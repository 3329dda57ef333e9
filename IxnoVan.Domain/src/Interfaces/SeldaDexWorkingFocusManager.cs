/*
 * Places a new label ear tag order with the animal tracing web service and then broadcasts the
 * outcome. The order method first resets the web service configuration. It then builds app and
 * device metadata and a working focus from the currently selected VALMELIN number, and sends the
 * request through the shared web service exception handler. A status other than OK is turned into
 * a DomainException. Otherwise it publishes a success message with the service's description,
 * followed by a notification-sent message. The file also holds two small carriers of working focus
 * data: one with an Empty factory that uses sentinel values, and one with nullable settings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Localizations;
using VALMELIN.Domain;
using WFType = VALMELIN.AnimalTracing.WorkingFocusType;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.Domain.Interfaces
{
    public class SeldaDexNewLabelEarTagOrderManager : ISeldaDexNewLabelEarTagOrderManager
    {
        /// <summary>
        /// Injected collaborators, set once in the constructor and never reassigned.
        /// </summary>
        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IMessageHub _messageHub;
        private readonly IApplicationDetails _applicationDetails;
        private readonly IDeviceProperties _deviceProperties;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

        /// <summary>
        /// The dependencies are stored as given, with no null checks.
        /// </summary>
        public SeldaDexNewLabelEarTagOrderManager(
                                        IAnimalTracing animalTracing,
                                        IWebserviceConfigurator webserviceConfigurator, 
                                        IMessageHub messageHub,
                                        IApplicationDetails applicationDetails,
                                        IDeviceProperties deviceProperties,
                                        IValmelinNumberSelectionStatus valmelinNumberSelectionStatus
                                        )
        {
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
            _messageHub = messageHub;
            _applicationDetails = applicationDetails;
            _deviceProperties = deviceProperties;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
        }

        /// <summary>
        /// LabelEartagType is sent as its integer value, and amount is passed through as it is. Any
        /// exception from the handler or from the status check ends the method before a message is
        /// sent.
        /// </summary>
        public virtual async Task SaveNewLabelEarTagOrderAsync(LabelEartagType labelEarTagType, int amount)
        {
            // This is awaited before the request is built, so the reset finishes before the
            // service is called.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // Tells the service the calling app's name, the operating system and the app version.
            var appDeviceInfoMetadata = new AppDeviceInfoMetadata(
                                                _applicationDetails.GetApplicationName(),
                                                _deviceProperties.OperatingSystem,
                                                _applicationDetails.GetVersionNumber()
                                                );
            // Working focus type 3 is sent as a fixed value, and the VALMELIN number is the one
            // currently selected in the app.
            var workingFocus = new WorkingFocus
            {
                VALMELINNumber = _valmelinNumberSelectionStatus.CurrentValmelinNumber,
                WorkingFocusType = (int)WFType.Farmer
            };
            // The service task is wrapped by IxnoVanWSExceptionHandler, so its failures pass
            // through the shared handler before they reach this method.
            var response = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                                            _animalTracing.WriteNewLabelEarTagOrderV2Async(
                                                                appDeviceInfoMetadata,
                                                                workingFocus,
                                                                (int)labelEarTagType,
                                                                amount,
                                                                null
                                                            )
                                        );          
            // This must come before the messages: a status other than OK throws here, so
            // subscribers never get a success message for a failed order.
            HandleFaultyProcessResult(response);
            // The success text comes from the same result object whose status was just checked.
            await _messageHub.SendAsync(new SaveISeldaDexNewLabelEarTagOrderSuccessfulMessage(response.WriteNewLabelEartagOrderV2Result.Result.Description));
            // Sent after the success message, and each send is awaited, so subscribers receive the
            // two messages in this order.
            await _messageHub.SendAsync(new VALMELIN.Domain.VALMELINNotificationSent());
        }

        /// <summary>
        /// Only the status field is compared with OK. The localized order title and the service's
        /// description become the exception's two texts.
        /// </summary>
        private static void HandleFaultyProcessResult(WriteNewLabelEartagOrderV2Response response)
        {
            if (response.WriteNewLabelEartagOrderV2Result.Result.Status != (int)ProcessingResultStatus.OK)
            {
                throw new DomainException(
                        Localized.titleSeldaDexNewLabelEarTagOrder,
                        response.WriteNewLabelEartagOrderV2Result.Result.Description);
            }
        }
    }

    /// <summary>
    /// Carries the primary working focus type, its genus and the list of genera.
    /// </summary>
    public class PrimaryWorkingFocusMetaData
    {
        public WFType WorkingFocusType { get; set; }

        public Genus GenusType { get; set; }

        public System.Collections.Generic.IEnumerable<Genus> Genera { get; set; }

        /// <summary>
        /// Returns a new instance on each call with sentinel values: working focus type -1, an
        /// undefined genus and no genera. These match the defaults of the parameterless
        /// WorkingFocusOrderPrimaryValmelinNumberSet.
        /// </summary>
        public static PrimaryWorkingFocusMetaData Empty()
            => new PrimaryWorkingFocusMetaData
            {
                WorkingFocusType = (WFType)(-1),
                GenusType = Genus.Undefiniert,
                Genera = Enumerable.Empty<Genus>()
            };
    }
    /// <summary>
    /// Every field is nullable; a null means "not set" and is turned into a sentinel by
    /// WorkingFocusOrderPrimaryValmelinNumberSet.
    /// </summary>
    public class WorkingFocusOrderPrimaryValmelinNumberParamSetting
    {
        /// <summary>
        /// Each argument is stored as it is, nulls included.
        /// </summary>
        public WorkingFocusOrderPrimaryValmelinNumberParamSetting(int? valmelinNumber, WFType? workingFocusType, Genus? genus)
        {
            this.ValmelinNumber = valmelinNumber;
            this.WorkingFocusType = workingFocusType;
            this.Genus = genus;
        }
        public int? ValmelinNumber { get; }
        public WFType? WorkingFocusType { get;  }
        public Genus? Genus { get;  }
    }
}
