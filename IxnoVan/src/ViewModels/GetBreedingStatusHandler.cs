/*
 * Looks up an animal's breeding status by ear tag and returns it as localized text. The
 * not-pregnant translation is used when the lookup fails, is skipped after a failed token check,
 * or returns no status.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Utilities;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class GetBreedingStatusHandler : IGetBreedingStatusHandler
    {
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IEstrusInfoCalendarManager _estrusInfoCalendarManager;

        public GetBreedingStatusHandler(IDomainTaskHandler taskHandler, IEstrusInfoCalendarManager estrusInfoCalendarManager)
        {
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _estrusInfoCalendarManager = estrusInfoCalendarManager ?? throw new ArgumentNullException(nameof(estrusInfoCalendarManager));
        }

        public virtual async Task<string> GetBreedingStatusAsync(string earTagNumber)
        {
            var status = LocalizationUtil.GetCattleHistoryTranslation(BreedingStatusEnum.NotPregnant);

            // RunSafeAsync returns default after a failure, so ?. gives a null status and the
            // default text stays. The calendar call has already started before RunSafeAsync
            // receives it.
            var animalStatus = (await _taskHandler.RunSafeAsync(
                _estrusInfoCalendarManager.GetEstrusInfoCalendarAsync(earTagNumber, false), Localized.titleEstrusHistoryHead))?.BreedingStatus;

            if (animalStatus.HasValue)
            {
                status = LocalizationUtil.GetCattleHistoryTranslation(animalStatus.Value);
            }

            return status;
        }
    }
}
