using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.Localizations;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Base of the app's view models: the wait dialog and the sign-in check that runs before each
    /// web service call.
    /// </summary>
    public class ViewModelBase : Taldara.Components.XamarinForms.ViewModel.ViewModelBase
    {
        private readonly IDialog _dialog;
        private readonly IOpenAuthValidationUiHelper _openAuthValidationUiHelper;

        public ViewModelBase()
        {
        }

        public ViewModelBase(INamedNavigation navigator, IDialog dialog, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper)
        {
            _dialog = dialog;
            _openAuthValidationUiHelper = openAuthValidationUiHelper;
        }

        protected virtual void ShowWaitDialog()
        {
            _dialog?.ShowWaitDialog(Localized.lblWait);
        }

        protected virtual void HideWaitDialog()
        {
            _dialog?.HideWaitDialog();
        }

        /// <summary>
        /// Runs the call when the sign-in token is valid; otherwise hides the wait dialog, leads to
        /// the login page and returns default.
        /// </summary>
        protected virtual async Task<TResult> OnAccessingWebserviceAsync<TResult>(Func<Task<TResult>> funcWhenTokenIsValid)
        {
            if (await IsAccessValidAsync())
            {
                return await funcWhenTokenIsValid();
            }

            return default;
        }

        protected virtual async Task OnAccessingWebserviceAsync(Func<Task> procedureWhenTokenIsValid)
        {
            if (await IsAccessValidAsync())
            {
                await procedureWhenTokenIsValid();
            }
        }

        private async Task<bool> IsAccessValidAsync()
        {
            if (_openAuthValidationUiHelper == null
                || (await _openAuthValidationUiHelper.CheckOAuthAccessTokenValidityAsync()).IsValid)
            {
                return true;
            }

            HideWaitDialog();
            await _openAuthValidationUiHelper.NavigateToLoginAsync();
            return false;
        }
    }
}
