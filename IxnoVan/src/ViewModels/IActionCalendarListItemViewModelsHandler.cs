/*
 * Turns action calendar entries into list item view models asynchronously, leaving some out
 * through a filter.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IActionCalendarListItemViewModelsHandler
    {
        Task<IEnumerable<IActionCalendarListItemViewModel>> CreateFilteredItemViewModelsAsync(IEnumerable<IActionCalendar> actionCalendars);
    }
}
