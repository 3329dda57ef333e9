/*
 * Builds the user profile screen data from the current app context and the user profile services.
 * The result is a profile model filled from the current user, the animal husbandry address, the
 * mobile number and the IPS Suisse flags, plus one organization item per membership.
 * LoadAllDataAsync is the entry point: it runs both steps under a wait dialog and stores the
 * results in UserProfileModel and MembershipInfoCollection, which callers read after the returned
 * task completes. New models and items come from the facade's factory delegates and are filled by
 * UserProfileStaticMethods.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Taldara.Components.XamarinForms;
using IxnoVan.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using IxnoVan.Models;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class LoadUserProfileHandler : ILoadUserProfileHandler
	{
        private readonly IAppContext _appContext;
        private readonly IDialog _dialog;
        private readonly IUserProfileServicesFacade _userProfileServicesFacade;

        public LoadUserProfileHandler(IDialog dialog, IAppContext appContext, IUserProfileServicesFacade userProfileServicesFacade)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _userProfileServicesFacade = userProfileServicesFacade ?? throw new ArgumentNullException(nameof(userProfileServicesFacade));
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
        }

        public virtual IUserProfileModel UserProfileModel { get; set; }
        public virtual IEnumerable<IUserProfileOrganizationItemViewModel> MembershipInfoCollection { get; set; } = new List<IUserProfileOrganizationItemViewModel>();

        public virtual async Task LoadAllDataAsync()
        {
            // Any wait dialog already on screen is hidden first, so only this one shows.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.lblWait);
            try
            {
            // The profile is built before the memberships. If this step throws, neither property
            // is replaced. The finally hides the dialog on every path, and the exception still
            // reaches the caller.
            UserProfileModel = await InitializeUserProfileModelAsync();
                
            MembershipInfoCollection = new ObservableCollection<IUserProfileOrganizationItemViewModel>(CreateUserProfileOrganizationItemViewModels());
            }
            finally
            {
            _dialog.HideWaitDialog();
            }
        }

        internal IEnumerable<IUserProfileOrganizationItemViewModel> CreateUserProfileOrganizationItemViewModels()
        {
			// Memberships are sorted by MembershipName before SelectDistinctNamedMemberships and
			// the mapping. ToList runs the query here, so each call creates new item view models.
			return _appContext.CurrentZoMemberships.OrderBy(z => z.MembershipName)
                .SelectDistinctNamedMemberships()
                .Select(CreateUserProfileOrganizationItemViewModel)
                .ToList() ?? new List<IUserProfileOrganizationItemViewModel>();
        }

        /// <summary>
        /// Each item gets a fresh organization model from the facade factory, filled from one
        /// membership.
        /// </summary>
        private IUserProfileOrganizationItemViewModel CreateUserProfileOrganizationItemViewModel(ZoMembership zoMembership)
        {
			var model = _userProfileServicesFacade.UserProfileOrganizationItemViewModelFactory();
			model.Model = CreateUserProfileOrganizationModel(zoMembership);
			return model;
        }

        private IUserProfileOrganizationModel CreateUserProfileOrganizationModel(ZoMembership zoMembership)
        {
			var model = _userProfileServicesFacade.UserProfileOrganizationModelFactory();
			UserProfileStaticMethods.PopulateMapZoMemberShipToBreedingOrg(zoMembership, model);
            return model;
        }

        internal async Task<IUserProfileModel> InitializeUserProfileModelAsync()
        {
            var userProfileModel = _userProfileServicesFacade.UserProfileModelFactory();
            // This must run before SetUserProfileHusbandryAddress, which reads the
            // IsCurrentUserGuest flag set here.
            UserProfileStaticMethods.PopulateMapUserInfoToUserProfile(_appContext.CurrentUser, userProfileModel);
            await SetUserProfileHusbandryAddress(userProfileModel);
            // This value is taken from CurrentUser, not from the husbandry address, which fills
            // ValmelinNumber separately.
            userProfileModel.PrimaryValmelinNumber = GetPrimaryValmelinNumber();
            userProfileModel.MobileNumber = await _userProfileServicesFacade.GetMobileContactAsync();
            // A missing setting counts as activated: null gives true and false gives false.
            userProfileModel.IsIpsSuisseFunctionActivated = _appContext.IsIpsSuisseFunctionActivated ?? true;
            userProfileModel.IsIpsSuisseFunctionalityAvailable = !_appContext.IsUserGuest;
            userProfileModel.IsUsingSecondaryValmelinNumber = !_appContext.IsCurrentValmelinNumberPrimary;
            // Membership state is carried only when the setting is explicitly true; for false or
            // null it is null. For example, a null setting yields IsIpsSuisseFunctionActivated
            // true but IsMembershipActivated null.
            userProfileModel.IsMembershipActivated = _appContext.IsIpsSuisseFunctionActivated == true 
                ? _appContext.IsMembershipActivated : (bool?)null;
			return userProfileModel;
        }

        internal async Task SetUserProfileHusbandryAddress(IUserProfileModel userProfileModel)
        {
            // Guests have no VALMELIN number, so no address is fetched and the address fields stay
            // unset.
            if (userProfileModel.IsCurrentUserGuest)
                return;

            var animalHusbandryAddress = await _userProfileServicesFacade.GetAnimalHusbandryAddressAsync();
            // A null address leaves the model's address fields and the app context's husbandry
            // code untouched. Otherwise the code is also stored in the app context.
            if (animalHusbandryAddress != null)
            {
                UserProfileStaticMethods.PopulateMapAnimalHusbandryToUserProfile(animalHusbandryAddress, userProfileModel);
                _appContext.SetAnimalHusbandryCode(animalHusbandryAddress.AnimalHusbandryCode);
            }
        }

        /// <summary>
        /// Empty rather than null when the user has no VALMELIN number, so the display needs no null
        /// check.
        /// </summary>
        internal string GetPrimaryValmelinNumber()
		{
			return _appContext.CurrentUser.VALMELINNumber?.ToString() ?? string.Empty;
		}
	}
}
