/*
 * Requests action calendars asynchronously, taking no arguments.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IRequestActionCalendarsHandler
    {
        Task RequestActionCalendarsAsync();
    }
}
