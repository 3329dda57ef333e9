/*
 * Prepares the primary VALMELIN number selection state for the logged-in user. It first loads the
 * current user if none is loaded yet. Then, only with a user and internet access, it loads the
 * saved working focus settings and sets the primary working focus order from the user's VALMELIN
 * number, focus type and genus. Last, it initializes the selection status. Without a user or a
 * connection nothing is set and no error is raised.
 */
using IxnoVan.Domain.Interfaces;
using IxnoVan.User_Settings;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Managers;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan
{
    public class ValmelinNumberSelectionStatusInitializer : IValmelinNumberSelectionStatusInitializer
    {
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IPrimaryWorkingFocusSetting _primaryWorkingFocusSetting;
        private readonly IWorkingFocusOrder _workingFocusOrder;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IConnectivity _connectivity;

        public ValmelinNumberSelectionStatusInitializer(
            ICurrentLoginUserInfo currentLoginUserInfo,
            IPrimaryWorkingFocusSetting primaryWorkingFocusSetting,
            IWorkingFocusOrder workingFocusOrder,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            IConnectivity connectivity
            )
        {
            // Dependencies are stored without null checks, so a missing one only shows when a
            // method uses it.
            _currentLoginUserInfo = currentLoginUserInfo;
            _primaryWorkingFocusSetting = primaryWorkingFocusSetting;
            _workingFocusOrder = workingFocusOrder;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _connectivity = connectivity;
        }

        public virtual async Task InitializeUserValmelinNumberSelectionStatusAsync()
        {
            if (_currentLoginUserInfo.CurrentUser == null)
                await _currentLoginUserInfo.InitializeAsync();

            if (_currentLoginUserInfo.CurrentUser != null &&
                (_connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet ||
                 _connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.ConstrainedInternet))
            {
                // Settings must load before the getters below read the selected focus type and
                // genus.
                await _primaryWorkingFocusSetting.LoadSettingsAsync();

                _workingFocusOrder.SetPrimary(new WorkingFocusOrderPrimaryValmelinNumberParamSetting(
                    _currentLoginUserInfo.CurrentUser.VALMELINNumber,
                    GetInitialCurrentUserWorkingFocusType(),
                    GetInitialCurrentUserGenus()));

                // Runs last so the selection status starts from the primary order just set.
                await _valmelinNumberSelectionStatus.InitAsync();
            }
        }

        /// <summary>
        /// A user without a VALMELIN number always gets None, whatever the saved setting holds.
        /// </summary>
        protected virtual WorkingFocusType? GetInitialCurrentUserWorkingFocusType()
        {
            return _currentLoginUserInfo.CurrentUser.VALMELINNumber == null
                ? WorkingFocusType.None
                : _primaryWorkingFocusSetting.SelectedWorkingFocusType;
        }

        /// <summary>
        /// Follows the focus type rule: no VALMELIN number gives Undefiniert, otherwise the saved
        /// genus.
        /// </summary>
        protected virtual IxnoVan.Domain.Enums.Genus GetInitialCurrentUserGenus()
        {
            return _currentLoginUserInfo.CurrentUser.VALMELINNumber == null
                ? IxnoVan.Domain.Enums.Genus.Undefiniert
                : _primaryWorkingFocusSetting.SelectedGenusType;
        }
    }
}
