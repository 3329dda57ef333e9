/*
 * Exposes a live collection of selected leaving-notification items, the item being edited, and
 * commands to edit and confirm.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IDepartureReasonsEditorViewModel
    {
        /// <summary>
        /// ObservableCollection raises change events, so bound lists update as items are added or
        /// removed.
        /// </summary>
        ObservableCollection<LeavingNotificationSelectionItemViewModel> MultiItemsSelected { get; }
        LeavingNotificationSelectionItemViewModel CurrentItem { get; set; }
        ICommand EditCommand { get; }
        ICommand ConfirmCommand { get; }
    }
}
