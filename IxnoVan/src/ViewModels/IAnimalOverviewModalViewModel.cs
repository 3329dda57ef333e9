/*
 * Back and close commands for the animal overview modal page.
 */
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IAnimalOverviewModalViewModel
    {
        ICommand BackCommand { get; }
        ICommand CloseCommand { get; }
    }
}
