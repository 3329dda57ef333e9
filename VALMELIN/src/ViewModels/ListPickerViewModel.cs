/*
 * Extends the component library's list picker view model with a token check that runs before a
 * web-service call. If the check fails, the wait dialog is hidden and the user is sent to login;
 * otherwise the supplied delegate runs.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;

namespace VALMELIN.ViewModels
{
    public class ListPickerViewModel : Taldara.Components.XamarinForms.ListPicker.ListPickerViewModel
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IMessageHub _messageHub;
        private readonly IOpenAuthValidationUiHelper _openAuthValidationUiHelper;

        /// <summary>
        /// This constructor leaves every dependency null, so the OnAccessingWebserviceAsync methods
        /// need the other constructor.
        /// </summary>
        public ListPickerViewModel()
        {
        }

        public ListPickerViewModel(INamedNavigation navigator,
                                   IDialog dialog,
                                   IMessageHub messageHub,
                                   IOpenAuthValidationUiHelper openAuthValidationUiHelper)
        {
            _navigator = navigator;
            _dialog = dialog;
            _messageHub = messageHub;
            _openAuthValidationUiHelper = openAuthValidationUiHelper;
        }
        /// <summary>
        /// The action is invoked synchronously after the check and is not awaited. Nothing runs
        /// when the token is invalid.
        /// </summary>
        protected virtual async Task OnAccessingWebserviceAsync(Action actionWhenTokenIsValid)
        {
            var validityResult = await _openAuthValidationUiHelper.CheckOAuthAccessTokenValidityAsync();

            if (!validityResult.IsValid)
            {
                _dialog.HideWaitDialog();
                await _openAuthValidationUiHelper.NavigateToLoginAsync();
            }
            else
            {
                actionWhenTokenIsValid();
            }
        }

        protected virtual async Task<TResult> OnAccessingWebserviceAsync<TResult>(Func<Task<TResult>> funcWhenTokenIsValid)
        {
            var validityResult = await _openAuthValidationUiHelper.CheckOAuthAccessTokenValidityAsync();

            if (!validityResult.IsValid)
            {
                _dialog.HideWaitDialog();
                await _openAuthValidationUiHelper.NavigateToLoginAsync();
            }
            else
            {
                return await funcWhenTokenIsValid();
            }
            // This line is reached only when the token is invalid. Callers get default(TResult),
            // which is null for reference types, and must treat that as no result.
            return default;
        }
    }
}
