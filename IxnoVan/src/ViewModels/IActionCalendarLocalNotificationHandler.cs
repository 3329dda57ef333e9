/*
 * Sets local notifications for the given action calendar entries asynchronously.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IActionCalendarLocalNotificationHandler
    {
        Task SetLocalNotificationsAsync(IEnumerable<IActionCalendar> actionCalendars);
    }
}
