/*
 * Binds a filterable list of selectable items, its filter text and title, and icon names and
 * commands for clearing and filtering.
 */
using Taldara.Components.XamarinForms.ListPicker;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IFilterSelectionViewModel
    {
        ObservableCollection<SimpleSelectableItemViewModel> SelectableList { get; }
        ICommand ClearFilterCommand { get; }
        ICommand FilterListCommand { get; }
        string FilterText { get; set; }
        string Title { get; }
        string CleanIcon { get; }
        string FilterIcon { get; }
        /// <summary>
        /// Flags whether automatic selection is offered to the view.
        /// </summary>
        bool AutoSelectionFunctionAvailable { get; }
    }
}
