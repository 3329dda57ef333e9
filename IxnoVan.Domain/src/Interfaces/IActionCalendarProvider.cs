/*
 * Loads the action calendar list, with a flag saying whether it must be updated.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IActionCalendarProvider
    {
        Task GetActionCalendarListAsync(bool mustUpdateActionCalendarList);
    }
}
