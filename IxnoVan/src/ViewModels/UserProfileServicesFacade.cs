/*
 * Gathers the user profile services behind one object. It runs the animal husbandry address lookup
 * and the mobile contact operations through the domain task handler. It also exposes three factory
 * delegates that the load handler uses to create profile and organization models. It implements
 * the address and mobile contact interfaces itself, passing each call to the injected manager of
 * the same interface.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Localizations;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Models;
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;

namespace IxnoVan.ViewModels
{
    public class UserProfileServicesFacade : IUserProfileServicesFacade, IAnimalHusbandryAddressManager, IMobileContactManager
	{
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IAnimalHusbandryAddressManager _animalHusbandryAddressManager;
        private readonly IMobileContactManager _mobileContactManager;

        public UserProfileServicesFacade(IDomainTaskHandler domainTaskHandler,
            IAnimalHusbandryAddressManager animalHusbandryAddressManager,
            IMobileContactManager mobileContactManager,
            Func<IUserProfileOrganizationModel> userProfileOrganizationModelFactory,
            Func<IUserProfileModel> userProfileModelFactory,
            Func<IUserProfileOrganizationItemViewModel> userProfileOrganizationItemViewModelFactory)
        {
            _domainTaskHandler = domainTaskHandler ?? throw new ArgumentNullException(nameof(domainTaskHandler));
            _animalHusbandryAddressManager = animalHusbandryAddressManager ?? throw new ArgumentNullException(nameof(animalHusbandryAddressManager));
            _mobileContactManager = mobileContactManager ?? throw new ArgumentNullException(nameof(mobileContactManager));
            UserProfileOrganizationModelFactory = userProfileOrganizationModelFactory ?? throw new ArgumentNullException(nameof(userProfileOrganizationModelFactory));
            UserProfileModelFactory = userProfileModelFactory ?? throw new ArgumentNullException(nameof(userProfileModelFactory));
            UserProfileOrganizationItemViewModelFactory = userProfileOrganizationItemViewModelFactory ?? throw new ArgumentNullException(nameof(userProfileOrganizationItemViewModelFactory));
        }

        /// <summary>
        /// The inner manager's method is called first, so its task has already started when it is
        /// handed to RunSafeAsync with the user profile title. The task that RunSafeAsync returns
        /// is passed back to the caller.
        /// </summary>
        public Task<IAnimalHusbandryAddress> GetAnimalHusbandryAddressAsync()
        {
            return _domainTaskHandler.RunSafeAsync(
                    _animalHusbandryAddressManager.GetAnimalHusbandryAddressAsync(),
                    Localized.titleUserProfile);
        }

        public Task<string> GetMobileContactAsync()
        {
            return _domainTaskHandler.RunSafeAsync(
                _mobileContactManager.GetMobileContactAsync(), Localized.titleUserProfile);
        }

        /// <summary>
        /// This follows the same pattern as the reads; the number is passed through unchanged.
        /// </summary>
        public Task SaveMobileContactAsync(string mobileNumber)
        {
            return _domainTaskHandler.RunSafeAsync(
                _mobileContactManager.SaveMobileContactAsync(mobileNumber),
                Localized.titleUserProfile);
        }

		/// <summary>
		/// The load handler calls this once per membership, so each organization item is filled
		/// into its own returned model.
		/// </summary>
		public Func<IUserProfileOrganizationModel> UserProfileOrganizationModelFactory { get; }
		
		/// <summary>
		/// The load handler calls this once per profile load.
		/// </summary>
		public Func<IUserProfileModel> UserProfileModelFactory { get; }

		public Func<IUserProfileOrganizationItemViewModel> UserProfileOrganizationItemViewModelFactory { get; }

        /// <summary>
        /// This goes to the injected mobile contact manager, with the same title as the other
        /// calls.
        /// </summary>
        public Task MergeOldInseminatorContactAsync()
        {
            return _domainTaskHandler.RunSafeAsync(
                _mobileContactManager.MergeOldInseminatorContactAsync(),
                Localized.titleUserProfile);             
        }
    }
}
