/*
 * Submits the leaving notifications of an aggregate of animals to the animal tracing service as
 * one batch and turns the per-animal results into app messages. SendLeavingNotificationAsync
 * resets the web service configuration and runs the batch call through
 * AnimalTracingExceptionHandler with an error title. HandleProcessingResult then decides success
 * from the batch's overall result code. On success a LeavingNotificationChanged message is sent.
 * Otherwise a FailedLeavingNotification with the failed ear tags is sent first, and then a
 * DomainException carrying the text from GetFailedMessage is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain;
using WriteCattleLeavingBatchNotificationResponse =
    VALMELIN.AnimalTracing.WriteCattleLeavingBatchNotificationResponse;

namespace IxnoVan.Domain.Managers
{
    public class SCLeavingNotificationManager : ISCLeavingNotificationManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IMessageHub _messageHub;
        private readonly IAnimalTracing _animalTracing;

        public SCLeavingNotificationManager(
            IMessageHub messageHub,
            IAnimalTracing animalTracing,
            IWebserviceConfigurator webserviceConfigurator)
        {
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        public virtual async Task SendLeavingNotificationAsync(AnimalLeavingAggregateEntity animalLeavingAggregateEntity)
        {
            // The reset comes before the call, so the batch runs with the default service
            // configuration.
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            var response = await AnimalTracingExceptionHandler.HandleRequestTaskAsync(
                _animalTracing.WriteCattleLeavingBatchNotificationAsync(animalLeavingAggregateEntity
                    .ToCattleLeavingDataArray()), VALMELIN.Localizations.Localized.msgWriteCattleLeavingBatchNotificationRequestErrorTitle);
            var result = HandleProcessingResult(response);
            if (result.Success)
            {
                await _messageHub.SendAsync(new LeavingNotificationChanged());
            }
            else
            {
                // The message goes out before the throw, so subscribers hear of the failure even
                // though the caller receives an exception.
                await _messageHub.SendAsync(new FailedLeavingNotification {EarTagNumbers = result.Failures.Keys });
                throw new DomainException(VALMELIN.Localizations.Localized.msgNotificationResultTitle, GetFailedMessage(result));
            }
        }

        protected virtual string GetFailedMessage((bool Success, Dictionary<string, string> Failures) result)
        {
            // ReSharper disable once UseStringInterpolation LineBreaks: Linebreaks has his own purpose.
            var message = new StringBuilder();
            message.AppendLine(VALMELIN.Localizations.Localized.msgNotificationResultErrorMessage);
            // Writes the header, then for each failed ear tag the tag and ": " ending a line,
            // followed by its description with no line break after it.
            foreach (string key in result.Failures.Keys)
            {
                message.AppendLine(key + ": "); 
                message.Append(result.Failures[key]); // ReSharper disable LineBreaks: Linebreaks has his own purpose.
            }

            return message.ToString();
        }

        /// <summary>
        /// Handles the resulting response from a batch processing query.
        /// </summary>
        /// <param name="response">The response from a batch processing query.</param>
        /// <exception cref="DomainException">Thrown when it could not find a result for the batch process.</exception>
        protected virtual (bool Success, Dictionary<string, string> Failures)
            HandleProcessingResult(WriteCattleLeavingBatchNotificationResponse response)
        {
            // Items with code Ok count as successes; every other code counts as a failure.
            var results = response.WriteCattleLeavingBatchNotificationResult.Resultdetails;
            var successfulResults =
                results.Where(w => w.Result.Code == (int) ProcessingResultCode.Ok).ToList();
            var failedResults =
                results.Where(w => w.Result.Code != (int) ProcessingResultCode.Ok).ToList();

            // Invalid result
            if (!successfulResults.Any() && !failedResults.Any())
            {
                // Reached when the detail list is empty; the message uses the batch-level
                // description.
                throw new DomainException(VALMELIN.Localizations.Localized.msgNotificationResultTitle, response.WriteCattleLeavingBatchNotificationResult.Result.Description);
            }

            // ToDictionary throws an ArgumentException if an ear tag appears twice within the same
            // group.
            var failureDictionary = 
                failedResults.ToDictionary(failResult => failResult.EarTagNumber, failResult => failResult.Result.Description);
            var successDictionary =
                successfulResults.ToDictionary(successResult => successResult.EarTagNumber, successResult => successResult.Result.Description);

            // Success follows the batch-level code, not the items. An Ok batch with one failed
            // item returns true with only the successes. A non-Ok batch whose items are all Ok
            // returns false with an empty failure dictionary, which gives
            // FailedLeavingNotification no ear tags.
            if (response.WriteCattleLeavingBatchNotificationResult.Result.Code ==
                (int) ProcessingResultCode.Ok)
            {
                return (true, successDictionary);
            }

            return (false, failureDictionary);
        }
    }
}
