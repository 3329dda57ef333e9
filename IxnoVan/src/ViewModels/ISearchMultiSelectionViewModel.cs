/*
 * Binds a filter keyword, search and confirm commands, and a read-only sequence of
 * multi-selectable items.
 */
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface ISearchMultiSelectionViewModel
    {
        ICommand SearchCommand { get; }
        IEnumerable<ISearchMultiSelectableItemViewModel> MultiSelectableItems { get; }
        ICommand ConfirmCommand { get; }
        string FilterListKeyword { get; set; }        
    }
}
