using IxnoVan.Models;

namespace IxnoVan.ItemViewModels
{
    /// <summary>One organisation row of the user profile.</summary>
    public interface IUserProfileOrganizationItemViewModel
    {
        /// <summary>Gets or sets the organisation shown by the row.</summary>
        IUserProfileOrganizationModel Model { get; set; }
    }
}
