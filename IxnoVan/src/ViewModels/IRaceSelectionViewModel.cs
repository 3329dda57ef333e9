/*
 * Shows last-used and all selectable items as observable lists, with an availability flag for the
 * last-used list and one selection command.
 */
using Taldara.Components.XamarinForms.ListPicker;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IRaceSelectionViewModel
    {
        ObservableCollection<SimpleSelectableItemViewModel> LastUsedItemList { get; set; }
        ObservableCollection<SimpleSelectableItemViewModel> AllItemList { get; set; }
        bool IsLastUsedItemAvailable { get; }
        ICommand SelectItemCommand { get; }
    }
}
