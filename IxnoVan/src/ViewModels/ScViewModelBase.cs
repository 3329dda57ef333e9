/*
 * Base view model that adds a busy flag, a loosely typed Set helper and a token check before
 * web-service calls. Both OnAccessingWebserviceAsync overrides run the given delegate unless the
 * device has internet access and the OAuth token is reported invalid. In that case the wait dialog
 * is hidden and the user is sent to login, and the delegate is not run. Without internet access
 * the token is not checked and the delegate runs directly.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Threading.Tasks;
using VALMELIN;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Portable;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Localizations;
using VALMELIN.Domain.DataObjects;
using VALMELIN.ViewModels;
using Xamarin.Essentials;

namespace IxnoVan.ViewModels {
    [ExcludeFromCodeCoverage]
	public class ScViewModelBase : ViewModelBase {
        private readonly IDialog _dialog;
        private readonly IOpenAuthValidationUiHelper _openAuthValidationUiHelper;

        /// <summary>
        /// Leaves the dialog and the auth helper null, so the web-service overrides need the
        /// four-argument constructor.
        /// </summary>
        public ScViewModelBase() {
        }

        public ScViewModelBase(INamedNavigation navigator, IDialog dialog, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(navigator, dialog, messageHub, openAuthValidationUiHelper) {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _openAuthValidationUiHelper = openAuthValidationUiHelper ?? throw new ArgumentNullException(nameof(openAuthValidationUiHelper));
		}

		private bool _isBusy;
        public virtual bool IsBusy {
            get => _isBusy;
            set => Set(ref _isBusy, value);
		}

        /// <summary>
        /// memberName is filled in by the compiler with the calling property's name. The two values
        /// are compared with object.Equals, and a value that is not a T stores default(T). For
        /// example, passing 5 for a string field that holds "a" stores null and raises a
        /// notification.
        /// </summary>
        protected virtual void Set<T>(ref T field, object value, [System.Runtime.CompilerServices.CallerMemberName] string memberName = null) {
            if (Equals(field, value)) return;
            field = (value is T) ? (T)value : default(T);
            RaisePropertyChanged(memberName);
        }

        /// <inheritdoc cref="OnAccessingWebserviceAsync{TResult}(Func{Task})"/>
        protected override async Task<TResult> OnAccessingWebserviceAsync<TResult>(Func<Task<TResult>> funcWhenTokenIsValid) {

            // The && short-circuits, so the token is checked only when internet access is
            // reported.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet &&
                !(await _openAuthValidationUiHelper.CheckOAuthAccessTokenValidityAsync()).IsValid) {
                _dialog.HideWaitDialog();
                await _openAuthValidationUiHelper.NavigateToLoginAsync();
            } else {
                return await funcWhenTokenIsValid();
            }

            // Reached only after the login redirect, and gives default(TResult): null for
            // reference types, 0 for int.
            return default;

        }
        /// <inheritdoc cref="OnAccessingWebserviceAsync(Func{Task})"/>
        protected override async Task OnAccessingWebserviceAsync(Func<Task> procedureWhenTokenIsValid) {

            if (Connectivity.NetworkAccess == NetworkAccess.Internet &&
                 !(await _openAuthValidationUiHelper.CheckOAuthAccessTokenValidityAsync()).IsValid) {
                _dialog.HideWaitDialog();
                await _openAuthValidationUiHelper.NavigateToLoginAsync();
            } else {
                await procedureWhenTokenIsValid();
            }
        }
    }
}
