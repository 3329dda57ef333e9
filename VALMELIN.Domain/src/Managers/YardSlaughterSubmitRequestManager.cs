/*
 * Submits a yard slaughter notification for one ear tag and VALMELIN number, wrapping the request
 * in AnimalTracingExceptionHandler.HandleRequestTaskAsync.
 */
using System;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Utilities;

namespace VALMELIN.Domain.Managers
{
    public class YardSlaughterSubmitRequestManager : IYardSlaughterSubmitRequestManager
    {
        private readonly IAnimalTracing _animalTracing;

        public YardSlaughterSubmitRequestManager(IAnimalTracing animalTracing)
        {
            _animalTracing = animalTracing;
        }
        public virtual Task SubmitNotificationAsync(DateTime slaughterDate, string earTagNumber, int valmelinNumber)
        {
            return AnimalTracingExceptionHandler.HandleRequestTaskAsync(NotifyAsync(slaughterDate, earTagNumber, valmelinNumber));
        }

        protected virtual async Task NotifyAsync(DateTime slaughterDate, string earTagNumber, int valmelinNumber)
        {
            // The response's processing result is checked after the call; no data is returned, so
            // success shows only as the absence of an exception.
            var response = await _animalTracing.WriteCattleYardSlaughterNotificationAsync(slaughterDate, earTagNumber, valmelinNumber);
                response.WriteCattleYardSlaughterNotificationResult.Result.HandleResponseProcessingResult();
        }
    }
}
