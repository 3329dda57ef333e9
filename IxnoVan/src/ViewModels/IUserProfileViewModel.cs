/*
 * Binds a user profile model, an observable list of organization membership items, a busy flag
 * with its message, and a save command.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using IxnoVan.ItemViewModels;
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    public interface IUserProfileViewModel
    {
        IUserProfileModel UserProfileModel { get; set; }
        ObservableCollection<IUserProfileOrganizationItemViewModel> MembershipInfoCollection { get; set; }
        bool IsBusy { get; set; }
        string BusyPageMessage { get; set; }
        ICommand SaveCommand { get; }
    }
}
