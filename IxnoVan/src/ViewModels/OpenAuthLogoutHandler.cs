/*
 * Logs the current user out through the user-info manager behind a wait dialog and resets the app
 * status to NeedToLogin. Exceptions from that flow become alert dialogs instead of escaping to the
 * caller.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.User_Settings;
using VALMELIN;
using VALMELIN.AppSettings;
using VALMELIN.Domain;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class OpenAuthLogoutHandler : IOpenAuthLogoutHandler
    {
        private readonly IDialog _dialog;
        private readonly IAppContext _appContext;
        private readonly ISCUserInfoManager _manager;

        public OpenAuthLogoutHandler(IDialog dialog, IAppContext appContext, ISCUserInfoManager manager)
        {
            _dialog = dialog;
            _appContext = appContext;
            _manager = manager;
        }

        public virtual async Task LogoutAsync(IOpenAuthLoginViewModel viewModel)
        {
            try
            {
                await InteractiveLogoutAsync(viewModel);
            }
            catch (OAuthLogoutDomainException ex)
            {
                // The domain exception's own message is shown, while any other exception shows the
                // generic unknown-error text; the specific catch comes first so it is not
                // swallowed by the general one.
                _dialog.HideWaitDialog();

                await _dialog.ShowAlertDialogAsync(ex.Message,
                    Localizations.Localized.applicationName);
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();

                await _dialog.ShowAlertDialogAsync(Localizations.Localized.msgUnknownError,
                    Localizations.Localized.applicationName);
            }
        }


        protected async Task InteractiveLogoutAsync(IOpenAuthLoginViewModel viewModel)
        {
            // Hides any dialog already open before showing an empty-text wait dialog.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            var result = await _manager.LogoutUserAsync(viewModel);

            // An error result shows a toast but does not stop the flow, so the status is still set
            // to NeedToLogin.
            if (result.HasError)
            {
                _dialog.HideWaitDialog();
                _dialog.ShowToast(result.ErrorMessage, Taldara.Components.Portable.ToastNotificationType.Error);
            }

            _appContext.SetStatus(AppStartStatus.NeedToLogin);

            _dialog.HideWaitDialog();
        }
    }
}
