/*
 * Lists the animals held under a VALMELIN number on a slaughter date as ear tag and name pairs for
 * selection. The public method wraps the protected query in
 * AnimalTracingExceptionHandler.HandleRequestTaskAsync. The query builds a legal-holder working
 * focus, asks the service for livestock, checks the processing result and then projects the
 * details into a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Utilities;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// An immutable value whose two properties are set once in the constructor; null values pass
    /// through unchecked.
    /// </summary>
    public class EarTagSlaughterSelectionValue
    {
        public EarTagSlaughterSelectionValue(string earTagNumber, string name)
        {
            EarTagNumber = earTagNumber;
            Name = name;
        }

        public string EarTagNumber { get; }
        public string Name { get; }
    }

    public class YardSlaughterSelectionListQueryManager : IYardSlaughterSelectionListQueryManager
    {
        private readonly IAnimalTracing _animalTracing;

        public YardSlaughterSelectionListQueryManager(IAnimalTracing animalTracing)
        {
            _animalTracing = animalTracing;
        }
        public virtual Task<IEnumerable<EarTagSlaughterSelectionValue>> GetEarTagListAsync(DateTime slaughterDate, int valmelinNumber)
        {
            // The protected query is invoked here, and the task it returns is what the handler
            // awaits.
            return AnimalTracingExceptionHandler.HandleRequestTaskAsync(NewEarTagSlaughterSelectionValues(slaughterDate, valmelinNumber));
        }

        protected virtual async Task<IEnumerable<EarTagSlaughterSelectionValue>> NewEarTagSlaughterSelectionValues(DateTime slaughterDate, int valmelinNumber)
        {
            // The working focus is always the legal-holder type combined with the given number.
            var workingFocusArray = WorkingFocusType.LegalHolder.ToWorkingFocusArrayWithVALMELINNumber(valmelinNumber);

            // The same slaughter date is passed twice, as both date arguments.
            var response = await _animalTracing.GetCattleLivestockAsync(workingFocusArray, slaughterDate, slaughterDate);
			// The result is checked before Resultdetails is read, so a failing response is handled
			// before any projection.
			response.GetCattleLivestockV2Result.Result.HandleResponseProcessingResult();


			return response.GetCattleLivestockV2Result.Resultdetails
                .Select(liveStock => new EarTagSlaughterSelectionValue(liveStock.EarTagNumber, liveStock.Name)).ToList();
        }
    }
}
