/*
 * Shows an app update popup with the given info text.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IShowAppUpdatePopupView
    {
        Task ShowAsync(string appUpdateInfo);
    }
}
