/*
 * Sends an arrival notification for a single animal to the animal tracing service and announces it
 * on the message hub unless the service reports an error. SendArrivalNotificationAsync wraps one
 * AnimalArrivalData in a one-element batch, submits it through AnimalTracingExceptionHandler and
 * checks the batch status. An error status becomes a DomainException, and then the hub message is
 * never sent.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// VALMELIN domain arrival notification manager implementation.
    /// </summary>
    public class ArrivalNotificationManager : IArrivalNotificationManager
    {
        /// <summary>
        /// Constructor with parameters.
        /// </summary>
        public ArrivalNotificationManager(IMessageHub messageHub, IAnimalTracing animalTracing)
        {
            MessageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            Tracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        /// <inheritdoc/>
        public virtual IAnimalTracing Tracing { get; }

        /// <inheritdoc/>
        public virtual IMessageHub MessageHub { get; }

        /// <inheritdoc/>
        public virtual async Task SendArrivalNotificationAsync(AnimalArrivalData animalArrivalData)
        {
            if (animalArrivalData == null)
            {
                throw new ArgumentNullException(nameof(animalArrivalData));
            }

            // The batch endpoint is reused for one animal, so the array holds exactly one entry
            // copied from the input.
            var cattleArrivalDataArray = new CattleArrivalDataArray
            {
                new CattleArrivalData
                {
                    EarTagNumber = animalArrivalData.EarTagNumber,
                    EventDate = animalArrivalData.EventDate,
                    VALMELINNumberOrigin = animalArrivalData.VALMELINNumberOrigin
                }
            };

            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(Tracing.WriteCattleArrivalBatchNotificationAsync(cattleArrivalDataArray));

            var domainResponse = response?.WriteCattleArrivalBatchNotificationResult;

            // Only the Fehler status counts as failure; a null response or result makes this
            // comparison false, so the notification is treated as sent.
            if (domainResponse?.Result?.Status == (int)ProcessingResultStatus.Fehler)
            {
                // Because the batch holds one animal, the first per-animal description is
                // preferred; if there are no details, the batch-level description is used.
                var errorMessage = domainResponse.Resultdetails?.FirstOrDefault()?.Result?.Description ?? domainResponse.Result?.Description;
                throw new DomainException(string.Empty, errorMessage);
            }

            // This point is reached only when no error status was reported.
            await MessageHub.SendAsync(new VALMELINNotificationSent());
        }
    }
}
