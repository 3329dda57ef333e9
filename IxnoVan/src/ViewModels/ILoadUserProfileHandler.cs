/*
 * Exposes a user profile model and organization membership items, with one async call that loads
 * all the data.
 */
using IxnoVan.ItemViewModels;
using IxnoVan.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ILoadUserProfileHandler
    {
        IUserProfileModel UserProfileModel { get; }
        IEnumerable<IUserProfileOrganizationItemViewModel> MembershipInfoCollection { get; }
        Task LoadAllDataAsync();
    }
}
