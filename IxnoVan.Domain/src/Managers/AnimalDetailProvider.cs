/*
 * Fetches one animal's cattle detail from the animal tracing service and maps it to an
 * AnimalDetailData domain model. GetAsync builds a single-entry working focus from the shared
 * VALMELIN number selection status and calls the service. HandleProcessResult then turns two known
 * failure codes into DomainExceptions, and only after that is the returned detail mapped.
 */
namespace IxnoVan.Domain.Managers
{
    using System;
    using System.Threading.Tasks;
    using Taldara.Components.Exceptions;
    using Localizations;
    using IxnoVan.Domain.Common;
    using IxnoVan.Domain.DataObjects;
    using IxnoVan.Domain.Interfaces;
    using VALMELIN.AnimalTracing;
    using WorkingFocus = VALMELIN.AnimalTracing.WorkingFocus;
    using VALMELIN.Domain.DataObjects;

    public class AnimalDetailProvider : IAnimalDetailProvider
    {
        private readonly IAnimalTracing _animalTracing;

        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

        public AnimalDetailProvider(IAnimalTracing animalTracing, IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _animalTracing = animalTracing;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
        }

        public virtual async Task<AnimalDetailData> GetAsync(string earTagNumber, bool isAnimalForeign = false)
        {
            ParameterCheckHandler.ArgumentNullGuard(earTagNumber);
            // The working focus depends on whether the animal is foreign, but always carries the
            // currently selected VALMELIN number.
            var result = await _animalTracing.GetCattleDetailV3Async(WorkingFocusArray((int)_valmelinNumberSelectionStatus.GetWorkingFocusType(isAnimalForeign)), earTagNumber);
            HandleProcessResult(result.GetCattleDetailV3Result.Result);
            return result.GetCattleDetailV3Result.CattleDetail.ToDomainModel();
        }

        protected virtual void HandleProcessResult(ProcessingResult processingResult)
        {
            // Only NoAuthorisation and InvalidEarTagNumber throw; every other code, including
            // error codes not listed here, returns normally, and GetAsync goes on to map the
            // detail. The guest-role case shows a fixed localized message, while the invalid ear
            // tag case passes on the service's own description.
            switch (processingResult.Code)
            {
                case (int)ProcessingResultCode.NoAuthorisation:
                    throw new DomainException(string.Empty, Localized.msgGuestRoleError);
                case (int)ProcessingResultCode.InvalidEarTagNumber:
                    throw new DomainException(string.Empty, processingResult.Description);
                default: break;
            }
        }

        protected virtual WorkingFocusArray WorkingFocusArray(int workingFocusType)
        {
            // The caller supplies the focus type, but the number is read from the selection status
            // on each call, so it reflects the selection at that moment.
            return new WorkingFocusArray { new WorkingFocus { VALMELINNumber = _valmelinNumberSelectionStatus.CurrentValmelinNumber, WorkingFocusType = workingFocusType } };
        }
    }
}
