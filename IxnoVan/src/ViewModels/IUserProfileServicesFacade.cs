/*
 * Combines address and mobile contact management with factories for user profile models and
 * organization item view models.
 */
using System;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ItemViewModels;
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Callers get both inherited managers through one dependency.
    /// </summary>
    public interface IUserProfileServicesFacade : IAnimalHusbandryAddressManager, IMobileContactManager
    {
        Func<IUserProfileOrganizationModel> UserProfileOrganizationModelFactory { get; }
        Func<IUserProfileModel> UserProfileModelFactory { get; }
        Func<IUserProfileOrganizationItemViewModel> UserProfileOrganizationItemViewModelFactory { get; }
    }
}
