/*
 * Reports animals leaving the holding through a single batch call to the animal tracing service. A
 * failure status becomes a DomainException before any message is sent. Otherwise
 * VALMELINNotificationSent is broadcast on the message hub.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// VALMELIN domain leaving notification manager implementation.
    /// </summary>
    public class LeavingNotificationManager : ILeavingNotificationManager
    {
        private readonly IMessageHub _messageHub;
        private readonly IAnimalTracing _animalTracing;

        public LeavingNotificationManager(IMessageHub messageHub, IAnimalTracing animalTracing)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        /// <summary>
        /// All ear tags leave on the same date for the same reason, in one batch.
        /// </summary>
        public virtual async Task SendLeavingNotificationAsync(AnimalLeavingData animalLeavingData)
        {
            if (animalLeavingData == null)
            {
                throw new ArgumentNullException(nameof(animalLeavingData));
            }

            var cattleLeavingDataArray = new CattleLeavingDataArray();
            // Entries keep the order of EarTagNumbers, and the service receives the enum's numeric
            // value as the leaving reason.
            cattleLeavingDataArray.AddRange(animalLeavingData.EarTagNumbers.Select(earTagNumber => new CattleLeavingData
            {
                EarTagNumber = earTagNumber,
                EventDate = animalLeavingData.Date,
                LeavingReason = (int)animalLeavingData.LeavingReason
            }));

            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(_animalTracing.WriteCattleLeavingBatchNotificationAsync(cattleLeavingDataArray));

            // If the response or its result is null, the status check below does not match, and
            // the notice is still broadcast.
            var domainResponse = response?.WriteCattleLeavingBatchNotificationResult;

            // As for arrivals, status 3 is the failure; the first per-animal description names it.
            if (domainResponse?.Result?.Status == (int)ProcessingResultStatus.Fehler)
            {
                // Prefers the first per-animal description and falls back to the batch result's
                // own description; if neither exists, the message is null.
                var errorMessage = domainResponse.Resultdetails?.FirstOrDefault()?.Result?.Description ?? domainResponse.Result?.Description;
                throw new DomainException(string.Empty, errorMessage);
            }

            await _messageHub.SendAsync(new VALMELINNotificationSent());
        }
    }
}
