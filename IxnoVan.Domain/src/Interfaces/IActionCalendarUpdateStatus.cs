/*
 * Settable flag telling whether action calendars are currently being updated.
 */
namespace IxnoVan.Domain.Interfaces
{
    public interface IActionCalendarUpdateStatus
    {
        bool IsUpdating { get; set; }
    }
}
