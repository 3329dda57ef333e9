/*
 * Dialog that shows the description of a batch arrival response, with a confirm command.
 */
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface ICattleBatchArrivalResponseDialogViewModel
    {
        string Description { get; }

        ICommand ConfirmCommand { get; }
    }
}
