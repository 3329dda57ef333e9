/*
 * Selects animals for the given leaving notification view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISelectLeavingAnimalsHandler
    {
        Task SelectAnimalsAsync(IScLeavingNotificationViewModel viewModel);
    }
}
