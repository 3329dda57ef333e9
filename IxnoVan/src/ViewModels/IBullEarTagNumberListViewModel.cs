/*
 * Bull list with a text filter, commands to filter, clear the filter and select an identity, and
 * icons for those buttons. The selected bull is typed as object.
 */
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace IxnoVan.ViewModels
{
    public interface IBullEarTagNumberListViewModel
    {
        ObservableCollection<IBullSelectionViewModel> BullList { get; }
        object SelectedBull { get; set; }
        string ClearIcon { get; }
        string EnterIcon { get; }
        string FilterText { get; set; }

        ICommand ClearFilterCommand { get; }
        ICommand FilterListCommand { get; }
        ICommand SelectIdentityCommand { get; }
    }
}
