/*
 * Resets the default webservice configuration and asks the animal tracing service for an animal's
 * history. The request uses a working focus built from the current VALMELIN selection, and the V3
 * history result is repackaged as an AnimalDetailHistoryEntity. The foreign flag changes only the
 * working focus type, not the ear tag or the VALMELIN number that is sent.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain;
using static IxnoVan.Domain.IxnoVanWSExceptionHandler;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Fetches an animal's movement history for the currently selected VALMELIN number.
    /// </summary>
    public class RequestAnimalHistoryManager : IRequestAnimalHistoryManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

        public RequestAnimalHistoryManager( 
            IAnimalTracing animalTracing,
            IWebserviceConfigurator webserviceConfigurator,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
        }

        public virtual async Task<AnimalDetailHistoryEntity> GetCattleDetailHistoryAsync(string earTagNumber, bool isAnimalForeign)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            var result = await HandleRequestTaskAsync(_animalTracing.GetCattleHistoryAsync(WorkingFocusArray(_valmelinNumberSelectionStatus, isAnimalForeign), earTagNumber));

            // The ear tag, history state and converted stays are read straight from
            // GetCattleHistoryV3Result without null checks, so a response lacking that result
            // raises NullReferenceException here.
            return new AnimalDetailHistoryEntity(result.GetCattleHistoryV3Result.EarTagNumber, result.GetCattleHistoryV3Result.CattleHistoryState, result.GetCattleHistoryV3Result.CattleStays.ToAnimalHistoryObject());
        }

        /// <summary>
        /// Builds a single-entry working focus array for the current VALMELIN number; the type depends
        /// on whether the animal is foreign.
        /// </summary>
        internal static WorkingFocusArray WorkingFocusArray(IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, bool isAnimalForeign)
        {
            return new WorkingFocusArray
            {
                new WorkingFocus
                {
                    // The focus type comes from the selection status and is cast to int for the
                    // request field; the VALMELIN number is read from the same selection at call
                    // time.
                    WorkingFocusType = (int) valmelinNumberSelectionStatus.GetWorkingFocusType(isAnimalForeign),
                    VALMELINNumber = valmelinNumberSelectionStatus.CurrentValmelinNumber
                }
            };
        }
    }
}
