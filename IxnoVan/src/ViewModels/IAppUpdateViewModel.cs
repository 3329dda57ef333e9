/*
 * App update screen state: its model and the command that starts the update.
 */
using IxnoVan.Models;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IAppUpdateViewModel
    {
        IAppUpdateModel Model { get; set; }
        ICommand UpdateAppCommand { get; }
    }
}
