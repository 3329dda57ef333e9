/*
 * Multi-selection list for a batch arrival: selectable items, a read-only filter text with a clear
 * command, a select-all switch and a confirm command.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan.ViewModels
{
    public interface ICattleBatchArrivalMultiSelectionViewModel
    {
        ObservableCollection<SimpleSelectableItemViewModel> SelectableList { get; }

        string ClearIcon { get; }
        string FilterText { get; }
        bool IsSelectAll { get; set; }

        ICommand ClearFilterCommand { get; }
        ICommand ConfirmCommand { get; }
    }
}
