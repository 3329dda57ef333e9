/*
 * Overrides the base death-notice save so the request carries the selected VALMELIN number. It
 * checks that a number is selected, resets the web service configuration, sends the notification
 * through animal tracing and then announces it on the message hub. The steps are awaited in that
 * order, so the message is sent only after the write step returns. A small extension method turns
 * the notice data into the request object.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using CATDeceasedNotificationManager = VALMELIN.Domain.Managers.DeceasedNotificationManager;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Sends the death notice for the currently selected VALMELIN number, not for the logged-on user's
    /// own number.
    /// </summary>
    public class DeceasedNotificationManager : CATDeceasedNotificationManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IMessageHub _messageHub;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        
        public DeceasedNotificationManager(IAnimalTracing animalTracing,
            IWebserviceConfigurator webserviceConfigurator,
            ICurrentLoginUserInfo currentLoginUserInfo,
            IMessageHub messageHub,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
            : base(animalTracing,
                currentLoginUserInfo,
                messageHub)
        {
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
            _messageHub = messageHub;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
        }

        public override async Task SaveAsync(DeceasedNotificationData deceasedNotification)
        {
            // Fails before any network call if no VALMELIN number is selected.
            if (!_valmelinNumberSelectionStatus.CurrentValmelinNumber.HasValue)
                throw new InvalidOperationException(nameof(_valmelinNumberSelectionStatus.CurrentValmelinNumber));

            // The reset is awaited before the tracing call, so that call runs with the reset
            // configuration.
            await _webserviceConfigurator
                .ResetDefaultConfigAsync(true);

            // The write call is started inside the argument list, and its task goes to
            // AnimalTracingExceptionHandler with null as the second argument.
            await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(_animalTracing.WriteCattleDeceasedNotificationAsync(
                        deceasedNotification.ToCattleNotificationRequest(_valmelinNumberSelectionStatus.CurrentValmelinNumber.Value)),
                    null);

            // Listeners get this message only after the write step has returned.
            await _messageHub
                .SendAsync(new VALMELINNotificationSent());
        }
    }

    // Extensions
    static class Extensions
    {
        /// <summary>
        /// Copies the ear tag number and the deceased date, and takes the VALMELIN number as a
        /// parameter rather than from the data object.
        /// </summary>
        internal static CattleNotificationRequest ToCattleNotificationRequest(this DeceasedNotificationData data, int valmelinNumber)
        {
            return new CattleNotificationRequest()
            {
                EarTagNumber = data.EarTagNumber,
                EventDate = data.DeceasedDate,
                VALMELINNumber = valmelinNumber
            };
        }
    }
}
