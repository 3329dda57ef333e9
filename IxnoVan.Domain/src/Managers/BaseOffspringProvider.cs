/*
 * Lists the offspring of one animal from the animal tracing service and adds father data and a
 * breed code to each. One working focus is built from SelectedTvNumber and the domestic or foreign
 * focus type. It is reused for the offspring request and for every per-offspring detail request.
 * The detail requests run one after another, one per offspring, and each result is mapped to an
 * OffspringData entry.
 */
using IxnoVan.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.Managers
{
    public class BaseOffspringProvider : IBaseOffspringProvider
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly VALMELIN.Domain.Managers.ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly ICattleRaceUtility _cattleRaceUtility;
        private readonly IAnimalTracing _animalTracing;

        public BaseOffspringProvider(
            IAnimalTracing animalTracing,
            ICattleRaceUtility cattleRaceUtility,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            VALMELIN.Domain.Managers.ICurrentLoginUserInfo currentLoginUserInfo)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
            _cattleRaceUtility = cattleRaceUtility ?? throw new ArgumentNullException(nameof(cattleRaceUtility));
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        /// <summary>
        /// Prefers the selected VALMELIN number and falls back to the logged-in user's own number; may
        /// be null if neither exists.
        /// </summary>
        protected virtual int? SelectedTvNumber => _valmelinNumberSelectionStatus.CurrentValmelinNumber ?? _currentLoginUserInfo.CurrentUser?.VALMELINNumber;

        public virtual async Task<IEnumerable<DataObjects.OffspringData>> GetBaseOffspringsAsync(string animalEarTagNumber, bool isForeignAnimal)
        {
            // Unlike AnimalDetailProvider, the number here falls back to the logged-in user's own
            // number when none is selected.
            WorkingFocusArray workingFocusArray = new VALMELIN.AnimalTracing.WorkingFocusArray { new VALMELIN.AnimalTracing.WorkingFocus { VALMELINNumber = SelectedTvNumber, WorkingFocusType = (int)_valmelinNumberSelectionStatus.GetWorkingFocusType(isForeignAnimal) } };

            var cattleOffspringResponse = await _animalTracing.GetCattleOffspringsAsync(workingFocusArray, animalEarTagNumber);

            // A missing result, or a code or status other than OK, makes the method return null
            // rather than an empty list, so callers must handle null separately from having no
            // offspring.
            if (cattleOffspringResponse?.GetCattleOffspringsResult is null
                || cattleOffspringResponse.GetCattleOffspringsResult.Result?.Code != (int)ProcessingResultCode.Ok
                || cattleOffspringResponse.GetCattleOffspringsResult.Result?.Status != (int)ProcessingResultStatus.OK)
            {
                return default;
            }

            var cattleOffsprings = cattleOffspringResponse.GetCattleOffspringsResult.CattleOffsprings;

            var list = new List<DataObjects.OffspringData>();

            foreach (var offspring in cattleOffsprings)
            {
                var cattleDetail = await _animalTracing.GetCattleDetailV3Async(workingFocusArray, offspring.EarTagNumber);
                // Missing detail at any level leaves the father fields as empty strings instead of
                // failing the whole list.
                var eartagNumberFather = cattleDetail?.GetCattleDetailV3Result?.CattleDetail?.BirthNotificationData?.EarTagNumberFather ?? string.Empty;
                var fatherName = cattleDetail?.GetCattleDetailV3Result?.CattleDetail?.NameFather ?? string.Empty;
                // ToString on the nullable yields the race value's own text, which is what gets
                // looked up; a missing race gives an empty breed.
                var breed = offspring.Race.HasValue ? _cattleRaceUtility.GetBreedCode(offspring.Race.ToString()) : string.Empty;

                // Entries from this provider are never marked as an SCC source.
                list.Add(new DataObjects.OffspringData
                {
                    BirthDate = offspring.BirthDate,
                    EartagNumber = offspring.EarTagNumber,
                    Breed = breed,
                    FatherEartagNumber = eartagNumberFather,
                    FatherName = fatherName,
                    Name = offspring.Name,
                    IsSccSource = false
                });
            }

            return list;
        }
    }
}
