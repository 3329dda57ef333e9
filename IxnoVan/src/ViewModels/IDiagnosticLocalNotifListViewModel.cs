/*
 * Presents local notifications as an observable list with a summary count, a refresh command and a
 * settable redownload flag.
 */
using IxnoVan.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IDiagnosticLocalNotifListViewModel
    {
        ObservableCollection<ILocalNotifModel> LocalNotifList { get; }
        ILocalNotifSummaryModel SummaryModel { get; }
        ICommand RefreshListCommand { get; }
        bool IsRedownloading { get; set; }
    }
}
