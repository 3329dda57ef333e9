/*
 * Selects a leaving reason for the given leaving notification view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISelectLeavingReasonHandler
    {
        Task SelectLeavingReasonAsync(IScLeavingNotificationViewModel viewModel);
    }
}
