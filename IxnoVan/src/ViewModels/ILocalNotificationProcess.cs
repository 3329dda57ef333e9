/*
 * Processes alarm notifications from the action calendars, with estrus master data as a second
 * input.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ILocalNotificationProcess
    {
        Task ProcessAlarmNotificationsAsync(IEnumerable<IActionCalendar> actionCalendars, EstrusMasterData estrusMasterData);       
    }
}
