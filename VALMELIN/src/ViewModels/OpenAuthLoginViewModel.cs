/*
 * Sign-in page state: IsLogin, the user fields and the chosen VALMELIN number decide which of the
 * four commands can run, and every command and InitializeAsync pass the view model itself to the
 * user info manager through RunAsync, which shows the wait dialog and turns any exception into an
 * alert. Logout clears the local user state only when the manager reports no error. Number
 * selection lists the working focuses that have a number; confirming requires a sign-in and a
 * number and, once the manager returns a user, leaves the page through the root page setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using VALMELIN.AppSettings;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Sign-in page: signs the user in and out with the OAuth provider, lets them pick the
    /// VALMELIN number they work for and, once confirmed, hands over to the root page setter.
    /// </summary>
    public class OpenAuthLoginViewModel : ViewModelBase, IOpenAuthLoginViewModel, IServerEnvironmentSetting, IInitializableAsync, IDisposable
    {
        private readonly IDialog _dialog;
        private readonly IUserInfoManager _manager;
        private readonly IRootPageSetter _rootPageSetter;
        private readonly AsyncCommand _loginCommand;
        private readonly AsyncCommand _logoutCommand;
        private readonly AsyncCommand _confirmLoginCommand;
        private readonly AsyncCommand _selectValmelinNumberCommand;
        private string _agateNumber;
        private string _name;
        private bool _isLogin;
        private int? _valmelinNumber;
        private string _logo;

        public OpenAuthLoginViewModel(IDialog dialog, IUserInfoManager manager, IRootPageSetter rootPageSetter, ISettings settings)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _rootPageSetter = rootPageSetter ?? throw new ArgumentNullException(nameof(rootPageSetter));
            // A null settings throws like the other dependencies; only its ServerEnvironment is
            // kept.
            Environment = (settings ?? throw new ArgumentNullException(nameof(settings))).ServerEnvironment;

            // Login is offered only while signed out; logout and number selection only while
            // signed in.
            _loginCommand = new AsyncCommand(arg => RunAsync(OnLoginAsync, arg), arg => !IsLogin);
            _logoutCommand = new AsyncCommand(arg => RunAsync(OnLogoutAsync, arg), arg => IsLogin);
            // Confirming needs both a sign-in and a chosen VALMELIN number.
            _confirmLoginCommand = new AsyncCommand(arg => RunAsync(OnConfirmLoginAsync, arg), arg => CanConfirmLogin(arg));
            _selectValmelinNumberCommand = new AsyncCommand(arg => RunAsync(OnSelectValmelinNumberAsync, arg), arg => IsLogin);
        }

        public virtual string AgateNumber
        {
            get => _agateNumber;
            set { _agateNumber = value; RaisePropertyChanged(); }
        }

        public virtual string Name
        {
            get => _name;
            set { _name = value; RaisePropertyChanged(); }
        }

        public virtual bool IsLogin
        {
            get => _isLogin;
            set
            {
                _isLogin = value;
                RaisePropertyChanged();
                // All four commands depend on IsLogin, so each is re-evaluated.
                RaiseCanExecuteChanged();
            }
        }

        public virtual int? ValmelinNumber
        {
            get => _valmelinNumber;
            set
            {
                _valmelinNumber = value;
                RaisePropertyChanged();
                // Only the confirm command depends on the number.
                _confirmLoginCommand?.RaiseCanExecuteChanged();
            }
        }

        public virtual string Logo
        {
            get => _logo;
            set { _logo = value; RaisePropertyChanged(); }
        }

        public virtual ServerEnvironment Environment { get; set; }

        public virtual ICommand LoginCommand => _loginCommand;

        public virtual ICommand LogoutCommand => _logoutCommand;

        public virtual ICommand ConfirmLoginCommand => _confirmLoginCommand;

        public virtual ICommand SelectValmelinNumberCommand => _selectValmelinNumberCommand;

        public virtual ICommand SetEnvironmentCommand => null;

        /// <summary>
        /// Restores the stored user; with no stored user or no valid token the page offers the
        /// login.
        /// </summary>
        public virtual async Task InitializeAsync()
        {
            // The manager receives the view model itself; wrapping in RunAsync shows a failure as
            // an alert instead of letting it escape.
            await RunAsync(_ => _manager.InitializeAsync(this), null);
        }

        protected virtual async Task OnLoginAsync(object arg)
        {
            // Sets no property here; the view model is passed to the manager as it is.
            await _manager.LoginUserAsync(this);
        }

        protected virtual async Task OnLogoutAsync(object arg)
        {
            var result = await _manager.LogoutUserAsync(this);

            // Local state is cleared only when the manager reports no error; otherwise IsLogin and
            // the user fields keep their values.
            if (!result.HasError)
            {
                // Clearing IsLogin re-evaluates every command, and clearing ValmelinNumber
                // afterwards keeps confirm disabled.
                IsLogin = false;
                AgateNumber = null;
                Name = null;
                ValmelinNumber = null;
            }
        }

        /// <summary>
        /// Offers the VALMELIN numbers of the user's working focuses, each with its role.
        /// </summary>
        protected virtual async Task OnSelectValmelinNumberAsync(object arg)
        {
            // A null list becomes empty, and focuses without a number are dropped.
            var workingFocuses = (await _manager.GetWorkingFocusListAsync(this))?
                .Where(focus => focus.ValmelinNumber.HasValue)
                .ToList() ?? new List<IWorkingFocus>();

            var choices = new Dictionary<string, int>();
            foreach (var focus in workingFocuses)
            {
                // The label is the number and role, trimmed: number 1234 with an empty role gives
                // the label 1234. Two focuses with the same label end up as one entry, since the
                // indexer overwrites.
                choices[$"{focus.ValmelinNumber} {focus.RoleDescription}".Trim()] = focus.ValmelinNumber.Value;
            }

            // With no numbered focus the user gets an alert and ValmelinNumber stays as it was.
            if (choices.Count == 0)
            {
                await _dialog.ShowAlertDialogAsync(Localized.valnvalidVALMELINNumber, Localized.titleValmelinNumberSelection);
                return;
            }

            // The current number is passed along; choosing an entry sets ValmelinNumber, which
            // re-evaluates the confirm command.
            _dialog.ShowEnumActionSheet(choices, Localized.btnCancel, number => ValmelinNumber = number, ValmelinNumber);
        }

        /// <summary>
        /// A login the provider does not confirm keeps the user on this page.
        /// </summary>
        protected virtual async Task OnConfirmLoginAsync(object arg)
        {
            // A null result is the only case treated as not confirmed.
            var confirmedUserInfo = await _manager.ConfirmUserLoginAsync(this);

            if (confirmedUserInfo == null)
            {
                await _dialog.ShowAlertDialogAsync(Localized.msgAuthentificationErrorMessage, Localized.msgAuthentificationErrorTitle);
                return;
            }

            await _rootPageSetter.NavigateToRootPageAsync();
        }

        protected virtual bool CanConfirmLogin(object arg)
        {
            // Example: signed in but with no number chosen yet gives false.
            return IsLogin && ValmelinNumber.HasValue;
        }

        public virtual void Dispose()
        {
        }

        private void RaiseCanExecuteChanged()
        {
            _loginCommand?.RaiseCanExecuteChanged();
            _logoutCommand?.RaiseCanExecuteChanged();
            _confirmLoginCommand?.RaiseCanExecuteChanged();
            _selectValmelinNumberCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The commands run unobserved, so a failure is shown here rather than lost.
        /// </summary>
        private async Task RunAsync(Func<object, Task> action, object arg)
        {
            try
            {
                // The wait dialog is hidden on every path, before any alert.
                _dialog.ShowWaitDialog(Localized.lblWait);
                await action(arg);
                _dialog.HideWaitDialog();
            }
            catch (DomainException e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(e.Message, e.ShortDescription);
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                // Exceptions other than DomainException show their own message under the
                // authentication error title.
                await _dialog.ShowAlertDialogAsync(e.Message, Localized.msgAuthentificationErrorTitle);
            }
        }
    }
}
