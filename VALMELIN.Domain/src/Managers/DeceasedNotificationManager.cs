/*
 * Sends a cattle death notice to the animal tracing service and lists the user's ear tags.
 * SaveAsync builds the request with the VALMELIN number of the current user and runs the result
 * check, which throws on a refused notice. Only after that check does it broadcast
 * VALMELINNotificationSent on the message hub. GetEarTagNumbersAsync maps the service's ear tags
 * to EarTagData.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Utilities;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// VALMELIN domain deceased notification manager implementation; the notice is sent for the
    /// holding number of the signed-in user.
    /// </summary>
    public class DeceasedNotificationManager : IDeceasedNotificationManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IMessageHub _messageHub;

        public DeceasedNotificationManager(IAnimalTracing animalTracing, ICurrentLoginUserInfo currentLoginUserInfo, IMessageHub messageHub)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        public virtual async Task SaveAsync(DeceasedNotificationData deceasedNotification)
        {
            if (deceasedNotification == null)
            {
                throw new ArgumentNullException(nameof(deceasedNotification));
            }

            // Resolved before the request is built, because ToCattleNotificationRequest takes this
            // number.
            var valmelinNumber = _currentLoginUserInfo.CurrentUser.HandleValmelinNumberValue();
            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(_animalTracing.WriteCattleDeceasedNotificationAsync(deceasedNotification.ToCattleNotificationRequest(valmelinNumber)));

            // Comes before the hub message, so listeners hear of a notice only once the service
            // has accepted it.
            response.WriteCattleDeceasedNotificationResult.Result.HandleResponseProcessingResult();

            await _messageHub.SendAsync(new VALMELINNotificationSent());
        }

        public virtual async Task<IEnumerable<EarTagData>> GetEarTagNumbersAsync(bool isOnlyAvailable)
        {
            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(_animalTracing.GetCattleEarTagsAsync(isOnlyAvailable));

            // A null response, result or tag list at any step gives an empty array, so callers
            // never get null.
            return response?.GetCattleEarTagsResult?.CattleEarTags?.ToEarTagDataObject() ?? new EarTagData[0];
        }
    }
}
