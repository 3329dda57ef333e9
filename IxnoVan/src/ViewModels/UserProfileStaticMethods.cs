/*
 * Copies values from domain objects onto the profile and organization models. Each method sets
 * only the properties it names and leaves the rest of the target as it was.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Models;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
	internal static class UserProfileStaticMethods
	{
		internal static void PopulateMapZoMemberShipToBreedingOrg(ZoMembership zoMembership, IUserProfileOrganizationModel orgModel)
		{
			orgModel.Name = zoMembership.MembershipName;
			// The flags become localized Yes or No display text, not booleans.
			orgModel.HasOwnStockInseminator = zoMembership.IsOwnStockInseminator ? Localized.lblYes : Localized.lblNo;
			orgModel.IsBioFarm = zoMembership.IsBioFarm ? Localized.lblYes : Localized.lblNo;
		}

        /// <summary>
        /// A user without a VALMELIN number is treated as a guest; other code keys guest handling off
        /// this flag.
        /// </summary>
        internal static void PopulateMapUserInfoToUserProfile(UserInfo user, IUserProfileModel userProfileModel)
        {
            userProfileModel.AgateNumber = user.AgateNumber;
            userProfileModel.IsCurrentUserGuest = !user.VALMELINNumber.HasValue;
        }

        internal static void PopulateMapAnimalHusbandryToUserProfile(IAnimalHusbandryAddress animalHusbandryAddress, IUserProfileModel userProfileModel)
        {
            userProfileModel.Name = animalHusbandryAddress.Name;
            userProfileModel.Street = animalHusbandryAddress.Street;
            userProfileModel.City = animalHusbandryAddress.City;
            userProfileModel.PostCode = animalHusbandryAddress.PostCode;
            // This is the address's own VALMELIN number; the load handler sets
            // PrimaryValmelinNumber from the current user separately.
            userProfileModel.ValmelinNumber = animalHusbandryAddress.ValmelinNumber;
            // Only the code's Text reaches the model; the load handler stores the code itself in
            // the app context.
            userProfileModel.AnimalHusbandryDescription = animalHusbandryAddress.AnimalHusbandryCode.Text;
        }
    }
}
