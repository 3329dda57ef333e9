using System.Windows.Input;

namespace IxnoVan.ItemViewModels
{
    /// <summary>One row of the combined estrus history.</summary>
    public interface ICombinedEstrusHistoryItemViewModel
    {
        Models.ICombinedEstrusHistoryItemModel Model { get; set; }
        ICommand BullEartagNumberCommand { get; }
        ICommand EditDeleteCommand { get; }
    }
}
