using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Enums;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// VALMELIN domain ear tag loss notification manager: each lost ear tag is ordered as a
    /// replacement for its cow.
    /// </summary>
    public class EarTagLossNotificationManager : IEarTagLossNotificationManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IMessageHub _messageHub;

        public EarTagLossNotificationManager(IAnimalTracing animalTracing, IMessageHub messageHub)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        /// <summary>
        /// Returns one line per ear tag with the service's description, whether it was accepted or
        /// not.
        /// </summary>
        public virtual async Task<string> SendEarTagLossNotificationForCows(IEnumerable<EarTagLoss> earTagLossCollection)
        {
            if (earTagLossCollection == null)
            {
                throw new ArgumentNullException(nameof(earTagLossCollection));
            }

            var message = new StringBuilder();
            foreach (var earTagLoss in earTagLossCollection)
            {
                var response = await AnimalTracingExceptionHandler
                    .HandleRequestTaskAsync(_animalTracing.WriteReplacementEarTagOrderAsync((int)GenusType.Cattle, earTagLoss.EarTagNumber, earTagLoss.LeftEar, earTagLoss.RightEar));
                message.AppendLine(earTagLoss.EarTagNumber + ": " + response?.WriteReplacementEarTagOrderResult?.Result?.Description);
            }

            await _messageHub.SendAsync(new VALMELINNotificationSent());

            return message.ToString();
        }
    }
}
