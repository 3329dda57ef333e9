/*
 * Submits a swine arrival along one of two independent paths, each ending with a message on the
 * hub. The animal tracing path first resets the label base web service configuration. It then
 * writes a pig entry movement, wrapped by IxnoVanWSExceptionHandler, and turns any status other
 * than OK into a DomainException carrying the service's description. The label base path requires
 * a label sector, sends a SwineArrivalSubmitRequest for the given profile key and turns an
 * unsuccessful response into a DomainException. On success, each path publishes the text returned
 * by its service.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.LabelBaseService.Requests;
using VALMELIN.AnimalTracing;
using DrateRio.Enumerations.UsedForDatabase;

namespace IxnoVan.Domain.Managers
{
    public class SwineArrivalNotificationSubmitManager : ISwineArrivalNotificationSubmitManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly ISwineArrivalRegistrationService _swineArrivalRegistrationService;
        private readonly IMessageHub _messageHub;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        public SwineArrivalNotificationSubmitManager(
                IAnimalTracing animalTracing, 
                IMessageHub messageHub, 
                IWebserviceConfigurator webserviceConfigurator, 
                ISwineArrivalRegistrationService swineArrivalRegistrationService)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _swineArrivalRegistrationService = swineArrivalRegistrationService ?? throw new ArgumentNullException(nameof(swineArrivalRegistrationService));
        }

        public virtual async Task SubmitSwineArrivalNotificationRequestAsync(ISwineArrivalNotificationEntity submitSwineArrivalNotification)
        {
            // The reset is awaited before the tracing call is created, so the write runs after the
            // configuration reset completes.
            await _webserviceConfigurator.ResetLabelBaseConfigAsync(true);
            // A null SwineCategory is cast from 0, so the tracing call always receives an
            // EnumPigCategory value.
            var swineCategory = (EnumPigCategory)(submitSwineArrivalNotification.SwineCategory ?? 0);

            var response = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleSwineArrivalNotification, 
                _animalTracing.WritePigEntryMovementV2Async(
                    submitSwineArrivalNotification.EventDate, 
                    submitSwineArrivalNotification.Quantity, 
                    swineCategory,
                    submitSwineArrivalNotification.ReportingHusbandry,
                    submitSwineArrivalNotification.Husbandry));

            // A null response, or a null anywhere along the result chain, compares unequal to OK
            // and throws; the exception description may then be null.
            if (response?.WritePigEntryMovementV2Result?.ProcessingResult?.Status != (int)ProcessingResultStatus.OK)
                throw new DomainException(Localized.titleSwineArrivalNotification, response?.WritePigEntryMovementV2Result?.ProcessingResult?.Description);

            // This line is reached only when the status equals OK, and the service's description
            // is forwarded as the confirmation text.
            await _messageHub.SendAsync(new SwineArrivalNotificationSubmittedMessage(response?.WritePigEntryMovementV2Result?.ProcessingResult.Description));
        }

        public virtual async Task RegisterLabelBaseSwineArrivalAsync(ISwineArrivalNotificationEntity submitSwineArrivalNotification, int labelBaseProfileKey)
        {
            // Checked before any request is built, so LabelSector.Value below cannot be read
            // without a value and no registration is sent without a sector.
            if (!submitSwineArrivalNotification.LabelSector.HasValue)
                throw new DomainException(Localized.titleSwineArrivalNotification, "Label sector is not set");

            // labelBaseProfileKey is passed unchanged to the registration service alongside the
            // request.
            var response = await _swineArrivalRegistrationService.SubmitSwineArrivalRegistryAsync(
                SwineArrivalSubmitRequest.CreateSwineArrivalSubmitRequest(submitSwineArrivalNotification.EventDate, submitSwineArrivalNotification.Quantity, submitSwineArrivalNotification.LabelSector.Value, submitSwineArrivalNotification.Husbandry), labelBaseProfileKey);
            // The service's ErrorMessage becomes the exception text. Only a successful response
            // reaches the message below, which carries SuccessMessage.
            if (!response.Success)
                throw new DomainException(Localized.titleSwineArrivalNotification, response.ErrorMessage);

            await _messageHub.SendAsync(new SwineArrivalLabelBaseRegistrationMessage(response.SuccessMessage));
        }
    }
}
