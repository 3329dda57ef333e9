/*
 * Runs a caller's async work only when the device has internet access and the OAuth access token
 * checks as valid. When the check fails, it can hide the wait dialog and open the login page on
 * the main thread. Both public overloads share the same check and the same login path. The generic
 * overload returns default(T) whenever the work is skipped.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Services;
using VALMELIN;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan.ViewModels
{
    public class AccessValidityAwareHandler : IAccessValidityAwareHandler
    {
        private readonly IOpenAuthValidationUiHelper _openAuthValidationUiHelper;
        private readonly IDialog _dialog;
        private readonly IConnectivity _connectivity;
        private readonly IMainThreadService _mainThreadService;

        public AccessValidityAwareHandler(IOpenAuthValidationUiHelper openAuthValidationUiHelper, IDialog dialog, IConnectivity connectivity, IMainThreadService mainThreadService)
        {
            _openAuthValidationUiHelper = openAuthValidationUiHelper ?? throw new ArgumentNullException(nameof(openAuthValidationUiHelper));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _connectivity = connectivity ?? throw new ArgumentNullException(nameof(connectivity));
            _mainThreadService = mainThreadService ?? throw new ArgumentNullException(nameof(mainThreadService));
        }

        /// <summary>
        /// func runs only if the connectivity and token check passes. If the check fails and
        /// onFailNavigateToLogin is false, the method completes without running func and without
        /// any signal to the caller.
        /// </summary>
        public virtual async Task AccessValidityAwareAsync(Func<Task> func, bool onFailNavigateToLogin = true)
        {
            if (await IsValidOpenAuthTokenAsync())
            {
                await func.Invoke();
                return;
            }

            if (onFailNavigateToLogin)
            {
                await NavigateToLoginAsync();
            }
        }

        /// <summary>
        /// On a failed check this returns default(T), such as null for a reference type or 0 for
        /// int, so callers cannot tell skipped work from a real default result.
        /// </summary>
        public virtual async Task<T> AccessValidityAwareAsync<T>(Func<Task<T>> func, bool onFailNavigateToLogin = true)
        {
            if (await IsValidOpenAuthTokenAsync())
            {
                return await func.Invoke();
            }

            if (onFailNavigateToLogin)
            {
                await NavigateToLoginAsync();
            }

            return default(T);
        }

        private async Task<bool> IsValidOpenAuthTokenAsync()
        {
            // Only Internet and ConstrainedInternet count as connected; every other NetworkAccess
            // value fails the check.
            var connected = _connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet
                            || _connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.ConstrainedInternet;

            // && short-circuits, so the token validity call is made only when the device is
            // connected.
            return connected && (await _openAuthValidationUiHelper.CheckOAuthAccessTokenValidityAsync()).IsValid;
        }

        private async Task NavigateToLoginAsync()
        {
            // The wait dialog is hidden before navigating, so it does not stay open over the login
            // page.
            _dialog.HideWaitDialog();

            // Navigation is marshalled to the main thread because the caller may be running on a
            // background thread.
            await _mainThreadService.InvokeOnMainThreadAsync(
                async () =>
                {
                    await _openAuthValidationUiHelper.NavigateToLoginAsync();
                });
        }
    }
}
