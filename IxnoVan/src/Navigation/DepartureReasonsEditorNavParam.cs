/*
 * Passes the observable collection of selected leaving-notification items on. The same instance is
 * shared rather than copied, so edits to it are visible to whoever else holds it.
 */
using System.Collections.ObjectModel;

using IxnoVan.ViewModels;

namespace IxnoVan.Navigation
{
    public class DepartureReasonsEditorNavParam
    {
        public DepartureReasonsEditorNavParam(ObservableCollection<LeavingNotificationSelectionItemViewModel> multiItemsSelected)
        {
            MultiItemsSelected = multiItemsSelected;
        }

        public ObservableCollection<LeavingNotificationSelectionItemViewModel> MultiItemsSelected { get; set; }
    }
}
