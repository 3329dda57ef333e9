/*
 * Declares what one action calendar row shows; every member is read-only except IsStatusVisible,
 * which callers may set.
 */
namespace IxnoVan.ItemViewModels
{
    /// <summary>One row of the action calendar list.</summary>
    public interface IActionCalendarListItemViewModel
    {
        string EarTagNumber { get; }
        string Name { get; }
        string ActionType { get; }
        string EstrusDate { get; }
        string ItemBGColor { get; }
        string BreedingStatus { get; }
        int? TransponderNumber { get; }
        bool IsStatusVisible { get; set; }
    }
}
