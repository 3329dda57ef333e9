using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Creates the action calendar list rows.</summary>
    public interface IActionCalendarListItemViewModelFactory
    {
        IActionCalendarListItemViewModel Create(IActionCalendar actionCalendar);
    }
}
