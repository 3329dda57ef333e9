/*
 * Back and close commands for the cattle detail modal page.
 */
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface ICattleDetailModalViewModel
    {
        ICommand BackCommand { get; }
        ICommand CloseCommand { get; }
    }
}
