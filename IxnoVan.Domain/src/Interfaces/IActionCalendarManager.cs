/*
 * Action calendar operations: read the entry list, set a validation rule kind, and request
 * calendars, all asynchronously.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IActionCalendarManager
    {
        Task<IEnumerable<IActionCalendar>> GetActionCalendarListAsync();
        Task SetValidationRuleAsync(ActionCalendarValidationRules rule);
        Task RequestActionCalendarsAsync();
    }
}
