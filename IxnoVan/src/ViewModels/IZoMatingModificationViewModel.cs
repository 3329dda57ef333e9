/*
 * Adds a delete command to the mating registration view contract.
 */
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IZoMatingModificationViewModel : IZoMatingRegistrationViewModel
    {
        ICommand DeleteZoMatingCommand { get; }
    }
}
