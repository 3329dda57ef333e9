/*
 * Declares the session-wide state the app shares: the start status, the selected valmelin number
 * and its memberships, the current user, connectivity, the IPS-Suisse and label base profile, and
 * the animal husbandry code. Several values can be read from a property and changed through a
 * separate Set or Update method. The Initialize methods return tasks, so callers await them before
 * relying on what they set up.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Enums;
using IxnoVan.User_Settings;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan
{
    /// <summary>
    /// Session-wide state of the running app (see <see cref="AppContext"/>).
    /// </summary>
    public interface IAppContext : IServerEnvironmentSetting, IGuestRoleSetting
    {
        AppStartStatus AppStartStatus { get; set; }
        int? SelectedValmelinNumber { get; }
        Task InitializeUserValmelinNumberSelectionStatusAsync();
        Task InitializeCurrentUserInfoAsync();
        void SetServerEnvironment(ServerEnvironment serverEnvironment);
        bool IsCurrentSelectedValmelinNumberValid { get; }
        bool IsCurrentUserValmelinNumberExisting();
        bool IsUserGuest { get; }
        bool IsCurrentValmelinNumberPrimary { get; }
        bool SelectedValmelinNumberHasZoMemberShips { get; }
        bool IsActionCalendarBusy { get; }
        bool IsInternetConnected { get; }
        string CurrentAgateNumber { get; }
        bool? IsIpsSuisseFunctionActivated { get; set; }
        bool IsMembershipActivated { get; set; }
        IEnumerable<ZoMembership> CurrentZoMemberships { get; }
        UserInfo CurrentUser { get; }
        bool IsValidLabelBaseToken { get; set; }
        int? LabelBaseProfileKey { get; set; }
        bool HasHusbandryWithCattle { get; }
        bool HasHusbandryWithSwine { get; }
        void SetActionCalendarStatus(bool isBusy);
        void SetIpsSuisseProfile(IpsSuisseProfile ipsSuisseProfile);
        /// <summary>
        /// Every parameter is optional and defaults to null, so a call may pass just the values it
        /// has.
        /// </summary>
        void UpdateIpsSuisseProfile(bool? ipsSuisseFunctionalityEnabled = null, bool? isMembershipActivated = null,
            string labelBaseToken = null, int? labelBaseProfileKey = null);
        Task<bool> ShouldAnimalListFunctionalityBeAvailableAsync();
        void SetStatus(AppStartStatus appStartStatus);
        /// <summary>
        /// The valmelin number is passed in explicitly instead of being read from
        /// SelectedValmelinNumber.
        /// </summary>
        Task InitializeAllGeneraSettingsAsync(int valmelinNumber);
        AnimalHusbandryCodeMetaData AnimalHusbandryCode { get; set; }
        void SetAnimalHusbandryCode(AnimalHusbandryCode animalHusbandryCode);
    }
}
