/*
 * Storage for action calendar entries: read all of them, or sync a given sequence.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IActionCalendarRepository
    {
        Task<IEnumerable<IActionCalendar>> GetAllAsync();

        Task SyncAsync(IEnumerable<IActionCalendar> actionCalendars);
    }
}
