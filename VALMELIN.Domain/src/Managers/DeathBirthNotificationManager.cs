/*
 * Sends a death-birth notification to the animal tracing service, optionally follows it with a
 * deformation notice for the calf, and joins the service's answer texts into one message. After
 * both submissions it publishes VALMELINNotificationSent on the message hub. Deformation types
 * come from the deformation manager unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// VALMELIN domain death birth notification manager implementation.
    /// </summary>
    public class DeathBirthNotificationManager : IDeathBirthNotificationManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IMessageHub _messageHub;
        private readonly IAnimalListManager _animalListManager;
        private readonly IDeformationManager _deformationManager;

        /// <summary>
        /// All four dependencies are required; a null one throws ArgumentNullException naming it.
        /// </summary>
        public DeathBirthNotificationManager(IAnimalTracing animalTracing, IMessageHub messageHub, IAnimalListManager animalListManager, IDeformationManager deformationManager)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _animalListManager = animalListManager ?? throw new ArgumentNullException(nameof(animalListManager));
            _deformationManager = deformationManager ?? throw new ArgumentNullException(nameof(deformationManager));
        }

        /// <summary>
        /// A dead calf gets its ear tag from the register, so a deformation is reported for the
        /// newest "CH 999" ear tag in the stock of the birth date, read after the notification.
        /// </summary>
        public virtual async Task<string> SubmitDeathBirthNotificationAsync(DeathBirthNotificationData data, int? deformationKey = null)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            // The null-conditional chain below tolerates a missing response, result or
            // description; AppendLine(null) then adds only a line break.
            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(_animalTracing.WriteCattleDeathBirthNotificationAsync(data.ToCattleDeathBirthData()));

            var message = new StringBuilder();
            message.AppendLine(response?.WriteCattleDeathBirthNotificationResult?.Result?.Description);

            if (deformationKey != null)
            {
                // Reads the stock for the single day of birth, as from and to are both the birth
                // date.
                var animals = await _animalListManager.GetAnimalListAsync(data.BirthDate, data.BirthDate, true);
                // Matching ignores case; ear tags are ranked by their digits alone, compared as
                // text, so "CH 999.0001.0003" (99900010003) comes before "CH 999.0001.0002". If
                // none match, an empty ear tag is submitted.
                var calfEarTagNumber = animals
                    .Where(animal => animal.EarTagNumber != null && animal.EarTagNumber.ToLowerInvariant().StartsWith("ch 999"))
                    .OrderByDescending(animal => new string(animal.EarTagNumber.Where(char.IsDigit).ToArray()))
                    .FirstOrDefault()?.EarTagNumber ?? string.Empty;

                // The deformation answer goes under the localized malformation heading, after a
                // blank line.
                var deformationMessage = await AnimalTracingExceptionHandler
                    .HandleRequestTaskAsync(_deformationManager.SubmitNotificationAsync(calfEarTagNumber, deformationKey.Value));
                message.AppendLine();
                message.AppendLine(Localized.lblMalformation + ":");
                message.AppendLine(deformationMessage);
            }

            // Published only after every submission has returned, so a call that throws skips it.
            await _messageHub.SendAsync(new VALMELINNotificationSent());

            return message.ToString();
        }

        /// <summary>
        /// Passes straight through to the deformation manager.
        /// </summary>
        public virtual Task<IEnumerable<DeformationType>> GetDeformationTypesAsync()
        {
            return _deformationManager.GetDeformationTypesAsync();
        }
    }
}
