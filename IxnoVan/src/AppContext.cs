/*
 * Holds the app-wide session state. It resolves its collaborators once from the Autofac context
 * and exposes their values, mostly as read-only properties that combine several sources where a
 * rule needs them. The start status, server environment and IPS Suisse profile values are stored
 * on this object itself and are written by SetStatus, SetServerEnvironment and the two profile
 * methods. Guest, validity and husbandry answers depend on the start status, the signed-in user's
 * own VALMELIN number and the selected number. Callers should therefore set the status and
 * initialize the user before reading those flags.
 */
using Autofac;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.User_Settings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan
{
    /// <summary>
    /// Implements three interfaces, so one instance can serve as app context, server environment
    /// source and guest role setting. The guest role value lives in the resolved setting, not on
    /// this object.
    /// </summary>
    public class AppContext : IAppContext, IServerEnvironmentSetting, IGuestRoleSetting
    {
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IConnectivity _connectivity;
        private readonly IWorkingFocusOrder _workingFocusOrder;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IServerEnvironmentSetter _serverEnvironmentSetter;
        private readonly IActionCalendarUpdateStatus _actionCalendarUpdateStatus;
        private readonly IPrimaryWorkingFocusSetting _primaryWorkingFocusSetting;
        private readonly IAllGeneraSettings _allGeneraSettings;
        private readonly IGuestRoleSetting _guestRoleSetting;
        private readonly IAnimalHusbandryCodeSetting _animalHusbandryCodeSetting;

        /// <summary>
        /// Every dependency is resolved here, once. A missing Autofac registration makes
        /// construction fail instead of a later property access.
        /// </summary>
        public AppContext(IComponentContext componentContext)
        {
            _connectivity = componentContext.Resolve<IConnectivity>();
            _workingFocusOrder = componentContext.Resolve<IWorkingFocusOrder>();
            _currentLoginUserInfo = componentContext.Resolve<ICurrentLoginUserInfo>();
            _valmelinNumberSelectionStatus = componentContext.Resolve<IValmelinNumberSelectionStatus>();
            _serverEnvironmentSetter = componentContext.Resolve<IServerEnvironmentSetter>();
            _actionCalendarUpdateStatus = componentContext.Resolve<IActionCalendarUpdateStatus>();
            _primaryWorkingFocusSetting = componentContext.Resolve<IPrimaryWorkingFocusSetting>();
            _allGeneraSettings = componentContext.Resolve<IAllGeneraSettings>();
            _guestRoleSetting = componentContext.Resolve<IGuestRoleSetting>();
            _animalHusbandryCodeSetting = componentContext.Resolve<IAnimalHusbandryCodeSetting>();
        }

        /// <summary>
        /// A plain stored value. IsUserGuest reads it on each access, and SetStatus is another way
        /// to write it.
        /// </summary>
        public virtual AppStartStatus AppStartStatus { get; set; }

        /// <summary>
        /// Getter only. It mirrors the selection status and is null while that status holds no
        /// number.
        /// </summary>
        public virtual int? SelectedValmelinNumber { get => _valmelinNumberSelectionStatus.CurrentValmelinNumber; }

        public virtual async Task InitializeUserValmelinNumberSelectionStatusAsync()
        {
            // The user is loaded on demand, so this method can run before
            // InitializeCurrentUserInfoAsync. The null check is repeated below because
            // initialization may still leave no user.
            if (_currentLoginUserInfo.CurrentUser is null)
            {
                // Workaround: Ensure that current user info is initialized.
                await _currentLoginUserInfo.InitializeAsync();
            }

            // Offline, or with no signed-in user, nothing is set up, so SelectedValmelinNumber stays
            // whatever the selection status already holds.
            if (_currentLoginUserInfo.CurrentUser is not null && IsInternetConnected is true)
            {
                // Settings are loaded first because the two GetInitial helpers read
                // SelectedWorkingFocusType and SelectedGenusType from them.
                await _primaryWorkingFocusSetting.LoadSettingsAsync();

                // The primary entry takes the user's own number, which may be null. In that case
                // the helpers force Standard and Genus.Undefiniert.
                _workingFocusOrder.SetPrimary(
                    new WorkingFocusOrderPrimaryValmelinNumberParamSetting(
                        _currentLoginUserInfo.CurrentUser.VALMELINNumber,
                        GetInitialCurrentUserWorkingFocusType(),
                        GetInitialCurrentUserGenus()));

                // The selection status is initialized only after the primary focus has been set.
                await _valmelinNumberSelectionStatus.InitAsync();
            }
        }

        /// <summary>
        /// A user without a VALMELIN number always gets Standard, whatever the stored setting says. This
        /// assumes CurrentUser is not null.
        /// </summary>
        protected virtual WorkingFocusType? GetInitialCurrentUserWorkingFocusType()
            => _currentLoginUserInfo.CurrentUser.VALMELINNumber is not null
                    ? _primaryWorkingFocusSetting.SelectedWorkingFocusType
                    : WorkingFocusType.Standard;

        /// <summary>
        /// Mirrors the working-focus rule above: no VALMELIN number means Genus.Undefiniert. This also
        /// assumes CurrentUser is not null.
        /// </summary>
        protected virtual Genus GetInitialCurrentUserGenus()
            => _currentLoginUserInfo.CurrentUser.VALMELINNumber is null
                ? Genus.Undefiniert
                : _primaryWorkingFocusSetting.SelectedGenusType;

        public virtual Task InitializeCurrentUserInfoAsync() => _currentLoginUserInfo.InitializeAsync();

        public virtual ServerEnvironment Environment { get; set; }

        /// <summary>
        /// Environment is assigned before the setter receives this object, so the setter reads the
        /// new value. Its task is discarded, so this method returns without waiting for it.
        /// </summary>
        public virtual void SetServerEnvironment(ServerEnvironment serverEnvironment)
        {
            Environment = serverEnvironment;
            _ = _serverEnvironmentSetter.SetEnvironmentAsync(this);
        }

        /// <summary>
        /// True when either a selection exists or the user has an own number. For example, no
        /// selection with own number 123 gives true, while no selection and no user gives false
        /// through the null-conditional chain.
        /// </summary>
        public virtual bool IsCurrentSelectedValmelinNumberValid => _valmelinNumberSelectionStatus.CurrentValmelinNumber.HasValue || _currentLoginUserInfo?.CurrentUser?.VALMELINNumber is not null;

        public virtual bool IsCurrentUserValmelinNumberExisting() => _currentLoginUserInfo?.CurrentUser?.VALMELINNumber is not null;

        /// <summary>
        /// Only counts as guest after an authorized or changed login. Then it is true when no
        /// number is selected or the user has no own number. For example, a user with VALMELIN number
        /// 123 but no selection is a guest.
        /// </summary>
        public virtual bool IsUserGuest => (AppStartStatus is AppStartStatus.LoginCredentialChanged or AppStartStatus.ExistingLoginCredentialAuthorized) &&
            (!_valmelinNumberSelectionStatus.CurrentValmelinNumber.HasValue || _currentLoginUserInfo?.CurrentUser?.VALMELINNumber is null);

        public virtual bool IsCurrentValmelinNumberPrimary => _valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary;

        public virtual bool SelectedValmelinNumberHasZoMemberShips => _valmelinNumberSelectionStatus.HasZoMembership;

        public virtual bool IsActionCalendarBusy => _actionCalendarUpdateStatus.IsUpdating;

        /// <summary>
        /// ConstrainedInternet also counts, so a limited connection is treated as online. Every
        /// other NetworkAccess value means offline.
        /// </summary>
        public virtual bool IsInternetConnected => _connectivity.NetworkAccess is NetworkAccess.Internet or NetworkAccess.ConstrainedInternet;

        /// <summary>
        /// Dereferences CurrentUser directly, so the user must be initialized before this is read.
        /// </summary>
        public virtual string CurrentAgateNumber => _currentLoginUserInfo.CurrentUser.AgateNumber;

        public virtual bool? IsIpsSuisseFunctionActivated { get; set; }

        public virtual bool IsMembershipActivated { get; set; }

        public virtual IEnumerable<ZoMembership> CurrentZoMemberships => _valmelinNumberSelectionStatus.ZoMemberships;

        public virtual UserInfo CurrentUser => _currentLoginUserInfo.CurrentUser;

        public virtual bool IsValidLabelBaseToken { get; set; }

        public virtual int? LabelBaseProfileKey { get; set; }

        /// <summary>
        /// Both genus flags are false while no VALMELIN number is selected, even if the genera settings
        /// say otherwise.
        /// </summary>
        public virtual bool HasHusbandryWithCattle => SelectedValmelinNumber is not null && _allGeneraSettings.HasHusbandryWithCattle;

        public virtual bool HasHusbandryWithSwine => SelectedValmelinNumber is not null && _allGeneraSettings.HasHusbandryWithSwine;

        public virtual void SetActionCalendarStatus(bool isBusy) => _actionCalendarUpdateStatus.IsUpdating = isBusy;

        public virtual void SetIpsSuisseProfile(IpsSuisseProfile ipsSuisseProfile)
        {
            // A null profile is rejected before any property changes, so the four values are never
            // partly updated.
            if (ipsSuisseProfile is null)
            {
                throw new ArgumentNullException(nameof(ipsSuisseProfile));
            }

            IsIpsSuisseFunctionActivated = ipsSuisseProfile.IsIpsSuisseFunctionalityEnabled;
            IsMembershipActivated = ipsSuisseProfile.IsMembershipActivated;
            LabelBaseProfileKey = ipsSuisseProfile.LabelBaseProfileKey;
            // Only the token's validity is kept; the token string itself is not stored here.
            IsValidLabelBaseToken = ipsSuisseProfile.LabelBaseToken.IsValidString();
        }

        /// <summary>
        /// Each of the first three arguments left null keeps its current value. For example,
        /// UpdateIpsSuisseProfile(isMembershipActivated: true) changes only the membership flag
        /// among them. The token has no such fallback: its validity is always recomputed from the
        /// argument, even when it is omitted.
        /// </summary>
        public virtual void UpdateIpsSuisseProfile(bool? ipsSuisseFunctionalityEnabled = null, bool? isMembershipActivated = null,
            string labelBaseToken = null, int? labelBaseProfileKey = null)
        {
            var ipsSuisseFunctionalityEnableSetting = ipsSuisseFunctionalityEnabled ?? IsIpsSuisseFunctionActivated;
            var isMembershipActivateSetting = isMembershipActivated ?? IsMembershipActivated;
            var labelBaseProfileKeySetting = labelBaseProfileKey ?? LabelBaseProfileKey;
            var isLabelBaseTokenValid = labelBaseToken.IsValidString();

            IsIpsSuisseFunctionActivated = ipsSuisseFunctionalityEnableSetting;
            IsMembershipActivated = isMembershipActivateSetting;
            LabelBaseProfileKey = labelBaseProfileKeySetting;
            IsValidLabelBaseToken = isLabelBaseTokenValid;
        }

        /// <summary>
        /// Completes synchronously. It needs an own VALMELIN number, a selected number, and cattle
        /// husbandry.
        /// </summary>
        public virtual Task<bool> ShouldAnimalListFunctionalityBeAvailableAsync()
            => Task.FromResult(IsCurrentUserValmelinNumberExisting() &&
            _valmelinNumberSelectionStatus.CurrentValmelinNumber.HasValue && _allGeneraSettings.HasHusbandryWithCattle);

        /// <summary>
        /// Changing the status immediately changes IsUserGuest, which reads it on every access.
        /// </summary>
        public virtual void SetStatus(AppStartStatus appStartStatus) => AppStartStatus = appStartStatus;

        public virtual bool HasGuestRole
        {
            get => _guestRoleSetting.HasGuestRole;
            set => _guestRoleSetting.HasGuestRole = value;
        }

        /// <summary>
        /// Forwards whatever number the caller passes, unlike startup, which uses the user's own
        /// number.
        /// </summary>
        public virtual Task InitializeAllGeneraSettingsAsync(int valmelinNumber)
            => _allGeneraSettings.InitializeSettingsAsync(valmelinNumber);

        /// <summary>
        /// Reads and writes go straight to the resolved setting, so this object keeps no copy.
        /// </summary>
        public virtual AnimalHusbandryCodeMetaData AnimalHusbandryCode
        {
            get => _animalHusbandryCodeSetting.AnimalHusbandryCode;
            set => _animalHusbandryCodeSetting.AnimalHusbandryCode = value;
        }

        /// <summary>
        /// Stamps the code with the current Agate number and selected VALMELIN number. This throws if
        /// the current user is not yet initialized.
        /// </summary>
        public virtual void SetAnimalHusbandryCode(AnimalHusbandryCode animalHusbandryCode)
            => AnimalHusbandryCode = new AnimalHusbandryCodeMetaData
            {
                AgateNumber = CurrentAgateNumber,
                ValmelinNumber = SelectedValmelinNumber,
                Type = animalHusbandryCode.Type,
                Text = animalHusbandryCode.Text
            };
    }
}
