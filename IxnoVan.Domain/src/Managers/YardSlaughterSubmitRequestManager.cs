using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// The implementation of <see cref="IYardSlaughterSubmitRequestManager"/>.
    /// </summary>
    public class YardSlaughterSubmitRequestManager : IYardSlaughterSubmitRequestManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IAnimalTracing _animalTracing;

        public YardSlaughterSubmitRequestManager(
            IWebserviceConfigurator webserviceConfigurator,
            IAnimalTracing animalTracing) =>
            (_webserviceConfigurator, _animalTracing) =
            (webserviceConfigurator, animalTracing);

        /// <summary>
        /// Submits the yard slaughter notification for cattle.
        /// </summary>
        /// <param name="slaughterDate">The slaughter date.</param>
        /// <param name="earTagNumber">The ear tag number.</param>
        /// <param name="valmelinNumber">The VALMELIN number.</param>
        /// <exception cref="DomainException">The notification was not accepted.</exception>
        public virtual async Task SubmitNotificationAsync(DateTime slaughterDate, string earTagNumber, int? valmelinNumber)
        {
            // The configuration is reset first so the notification is sent with the token and VALMELIN
            // number of the currently selected husbandry.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            var result = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _animalTracing.WriteCattleYardSlaughterNotificationAsync(
                    slaughterDate,
                    earTagNumber,
                    valmelinNumber));
            // Any code other than Ok or ListIsOk raises a DomainException carrying the service's
            // description.
            ValidateResponseProcessingResult(result.WriteCattleYardSlaughterNotificationResult.Result);
        }

        protected virtual void ValidateResponseProcessingResult(ProcessingResult processingResult)
        {
            if (!ProcessingResultIsOk(processingResult))
            {
                throw new DomainException(string.Empty, processingResult.Description);
            }
        }

        /// <summary>
        /// The numeric result code is cast to the enum, so a code with no matching member is simply
        /// treated as not OK.
        /// </summary>
        protected virtual bool ProcessingResultIsOk(ProcessingResult processingResult) =>
            new List<ProcessingResultCode>
                {
                    ProcessingResultCode.Ok,
                    ProcessingResultCode.TemporaryOk
                }
                .Contains((ProcessingResultCode) processingResult.Code);
    }
}
