/*
 * Submits a birth notification to the animal tracing service and, when a deformation key is given,
 * a deformation notification for the same ear tag, then returns the combined service messages as
 * text. The birth call runs first and its description starts the message; the optional deformation
 * reply is then appended under a malformation label. A DomainException from the deformation step
 * is rethrown with the text gathered so far, so the caller still sees the birth outcome. The hub
 * message is sent only after both steps finish without throwing.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// VALMELIN domain birth notification manager implementation.
    /// </summary>
    public class BirthNotificationManager : IBirthNotificationManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IMessageHub _messageHub;
        private readonly IDeformationManager _deformationManager;

        /// <summary>
        /// Constructor with parameters.
        /// </summary>
        public BirthNotificationManager(IMessageHub messageHub, IAnimalTracing animalTracing, IDeformationManager deformationManager)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _deformationManager = deformationManager ?? throw new ArgumentNullException(nameof(deformationManager));
        }

        /// <inheritdoc/>
        public virtual async Task<string> SubmitBirthNotificationAsync(BirthNotificationData birthNotificationData, int? deformationKey = null)
        {
            if (birthNotificationData == null)
            {
                throw new ArgumentNullException(nameof(birthNotificationData));
            }

            // The birth data is copied field by field into the tracing request type, so a field
            // added to BirthNotificationData has no effect on the request until it is mapped here.
            var cattleBirthData = new CattleBirthData
            {
                EarTagNumber = birthNotificationData.EarTagNumber,
                BirthDate = birthNotificationData.BirthDate,
                IsMultipleBirth = birthNotificationData.IsMultipleBirth,
                Race = birthNotificationData.Race,
                RaceColor = birthNotificationData.RaceColor,
                Gender = birthNotificationData.Gender,
                EarTagNumberMother = birthNotificationData.EarTagNumberMother,
                EarTagNumberFather = birthNotificationData.EarTagNumberFather,
                BreedingOrganisation = birthNotificationData.BreedingOrganisation,
                Name = birthNotificationData.Name,
                BirthProcess = birthNotificationData.BirthProcess,
                BirthWeight = birthNotificationData.BirthWeight,
                IsCastrated = birthNotificationData.IsCastrated,
                IsPassportDesired = birthNotificationData.IsPassportDesired,
                InseminationDate = birthNotificationData.InseminationDate,
                EarTagNumberGeneticMother = birthNotificationData.EarTagNumberGeneticMother,
            };

            var message = new StringBuilder();

            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(_animalTracing.WriteCattleBirthNotificationAsync(cattleBirthData));

            // A null description still appends a line break, because AppendLine with null writes
            // only the line terminator.
            message.AppendLine(response?.WriteCattleBirthNotificationResult?.Result?.Description);

            // Only the deformation step is inside this try; failures of the birth call itself
            // propagate from HandleRequestTaskAsync unchanged.
            try
            {
                if (deformationKey != null)
                {
                    // The deformation manager's task goes through the same handler, and a null
                    // reply becomes empty, so only the label line appears for it.
                    var deformationResponse = await AnimalTracingExceptionHandler.HandleRequestTaskAsync(_deformationManager.SubmitNotificationAsync(cattleBirthData.EarTagNumber, deformationKey.Value)) ?? string.Empty;
                    message.AppendLine();
                    message.AppendLine(Localized.lblMalformation + ":");
                    message.AppendLine(deformationResponse);
                }
            }
            catch (Taldara.Components.Exceptions.DomainException exception)
            {
                var messageBuilder = new StringBuilder();
                // Keeps the birth description in the error text, so the caller learns that the
                // birth was submitted even though the deformation step failed.
                if (message.Length > 0)
                {
                    messageBuilder.AppendLine(message.ToString());
                }
                messageBuilder.AppendLine();
                messageBuilder.AppendLine(Localized.lblMalformation);
                messageBuilder.AppendLine(exception.Message);

                // This new exception uses the notification-type title and replaces the caught one,
                // so in this case the hub message below is not sent.
                throw new Taldara.Components.Exceptions.DomainException(Localized.NotificationType40, messageBuilder.ToString());
            }

            await _messageHub.SendAsync(new VALMELINNotificationSent());

            // Example: a birth description "OK" and a deformation reply "Done" give the lines
            // "OK", a blank line, the malformation label with a colon, then "Done".
            return message.ToString();
        }
    }
}
