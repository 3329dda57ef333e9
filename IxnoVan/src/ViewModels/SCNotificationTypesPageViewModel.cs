/*
 * Extends the notification types menu with cattle label registration, new label ear tag ordering
 * and menu entries that depend on husbandry. The constructor subscribes to six message hub events,
 * and Dispose removes those subscriptions. InitializeAsync and the event handlers re-read the app
 * context into the same flags for membership, cattle husbandry and swine husbandry. They then
 * raise CanExecuteChanged on any command already created, so the enabled entries follow changes to
 * membership, breeding organization or the animal list. Before a page name reaches base
 * navigation, menu execution checks whether the action calendar is busy and whether swine
 * husbandry is missing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain;
using VALMELIN.Navigation;

namespace IxnoVan.ViewModels
{
    public class SCNotificationTypesPageViewModel : NotificationTypesPageViewModel, IInitializableAsync, IDisposable
    {
        private readonly IMessageHub _messageHub;
        private readonly IDialog _dialog;
        private readonly IAppTerminationUtility _appTerminationUtility;
        private readonly IMembershipImages _membershipImages;
        private readonly IAppContext _appContext;
        private readonly IWorkingFocusListProvider _workingFocusListProvider;

        /// <summary>
        /// Set by the first Dispose call, so later calls return without unsubscribing again.
        /// </summary>
        private bool _isDisposed;

        public SCNotificationTypesPageViewModel(INamedNavigation namedNavigator,
            IMessageHub messageHub,
            IDialog dialog,
            IAppTerminationUtility appTerminationUtility,
            IMembershipImages membershipImages,
            IAppContext appContext,
            IWorkingFocusListProvider workingFocusListProvider)
            : base(namedNavigator)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _membershipImages = membershipImages ?? throw new ArgumentNullException(nameof(membershipImages));
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
            _appTerminationUtility = appTerminationUtility ?? throw new ArgumentNullException(nameof(appTerminationUtility));
            _workingFocusListProvider = workingFocusListProvider;

            // Each of these six events is unsubscribed again in Dispose.
            _messageHub.Subscribe<VALMELINCredentialsChanged>(OnVALMELINCredentialsChangedAsync);
            _messageHub.Subscribe<AppVersionInvalidMessage>(OnInvalidAppVersionAsync);
            _messageHub.Subscribe<BreedingOrganizationChanged>(OnBreedingOrganizationChangedAsync);
            _messageHub.Subscribe<InternetConnectionChanged>(OnInternetConnectionChangedAsync);
            _messageHub.Subscribe<AnimalListValmelinNumberChanged>(OnAnimalListValmelinNumberChangedAsync);
            _messageHub.Subscribe<LabelBaseUserProfileIsConfiguredMessage>(OnLabelBaseMembershipConfiguredAsync);
        }

        public virtual string MembershipLogoImageName => _membershipImages.LogoImageName;

        private AsyncCommand _cattleLabelRegistrationCommand;
        private bool _canRegisterCattleLabel;
        private AsyncCommand<string> _newLabelEarTagOrderCommand;
        private bool _canOrderNewLabelEarTag;

        /// <summary>
        /// Unlike CanOrderNewLabelEarTag, this setter raises PropertyChanged on every assignment,
        /// even when the value has not changed.
        /// </summary>
        public virtual bool CanRegisterCattleLabel
        {
            get => _canRegisterCattleLabel;

            set
            {
                _canRegisterCattleLabel = value;
                RaisePropertyChanged(nameof(CanRegisterCattleLabel));
            }
        }

        /// <summary>
        /// Enabled only for a non-guest user with an activated membership, cattle husbandry and
        /// IsIpsSuisseFunctionActivated; the == true comparison lets only a true value pass. The
        /// membership checks read the context live, but HusbandryWithCattle is a cached copy, so
        /// CanExecuteChanged must be raised after that copy changes.
        /// </summary>
        public virtual ICommand CattleLabelRegistrationCommand => _cattleLabelRegistrationCommand ?? (_cattleLabelRegistrationCommand =
            new AsyncCommand(OnCattleLabelRegistrationAsync, () => _appContext.IsIpsSuisseFunctionActivated == true
                                                                   && _appContext.IsMembershipActivated && !_appContext.IsUserGuest && HusbandryWithCattle));

        /// <summary>
        /// Needs a non-guest user with cattle husbandry; the string parameter is passed on as the
        /// page name to base menu navigation.
        /// </summary>
        public virtual ICommand NewLabelEarTagOrderCommand => _newLabelEarTagOrderCommand ?? (_newLabelEarTagOrderCommand =
                                                                  new AsyncCommand<string>(OnNewLabelEarTagOrderAsync, _ => !_appContext.IsUserGuest && HusbandryWithCattle));

        public virtual bool CanOrderNewLabelEarTag
        {
            get => _canOrderNewLabelEarTag;
            set
            {
                // Returns early on an unchanged value, so no redundant PropertyChanged is raised.
                if (_canOrderNewLabelEarTag == value) return;

                _canOrderNewLabelEarTag = value;
                RaisePropertyChanged(nameof(CanOrderNewLabelEarTag));
            }
        }

        /// <summary>
        /// Copied from the app context in InitializeAsync and the event handlers; the can-execute
        /// checks read these copies, not the context.
        /// </summary>
        protected virtual bool HusbandryWithCattle { get; set; }
        protected virtual bool HusbandryWithSwine { get; set; }


        private AsyncCommand _menuAsyncCommand;

        /// <summary>
        /// Hides the base MenuCommand with a command bound to this class's overrides; code that
        /// reaches the command through the base type still gets the base member.
        /// </summary>
        public new ICommand MenuCommand => _menuAsyncCommand ?? (_menuAsyncCommand = new AsyncCommand(ExecuteMenuCommandAsync, CanExecuteMenuCommand));

        /// <summary>
        /// Same test as the first two conditions of the cattle label registration can-execute, but
        /// without the guest and husbandry checks.
        /// </summary>
        protected virtual bool IsSeldaDexMembershipActivated =>
            _appContext.IsIpsSuisseFunctionActivated == true && _appContext.IsMembershipActivated;

        public virtual async Task InitializeAsync()
        {
            // The logo name is announced again once the images finish initializing, so the binding
            // picks up the new value.
            await _membershipImages.InitializeAsync();
            RaisePropertyChanged(nameof(MembershipLogoImageName));
            CanRegisterCattleLabel = IsSeldaDexMembershipActivated;
            CanOrderNewLabelEarTag = IsNewLabelEarTagOrderAvailable();
            // The husbandry flags are set before the commands re-evaluate below, because the
            // can-execute checks read them.
            HusbandryWithCattle = _appContext.HasHusbandryWithCattle;
            HusbandryWithSwine = _appContext.HasHusbandryWithSwine;

            // The null-conditional calls skip commands that no binding has read yet, because those
            // are created lazily.
            _cattleLabelRegistrationCommand?.RaiseCanExecuteChanged();
            _newLabelEarTagOrderCommand?.RaiseCanExecuteChanged();
            _menuAsyncCommand?.RaiseCanExecuteChanged();

            RaiseAllPropertyChanged();
        }

        private bool IsNewLabelEarTagOrderAvailable()
        {
            // True only when no working focus is the swine membership type and SeldaDex
            // membership is active; an empty list passes the first check.
            return _workingFocusListProvider.List.All(wf => wf.WorkingFocusType != WorkingFocusType.KiddelLintMembershipSwine) && IsSeldaDexMembershipActivated;
        }

        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            // Unsubscribes this instance from each of the six event types subscribed in the
            // constructor.
            _messageHub.Unsubscribe<AppVersionInvalidMessage>(this);
            _messageHub.Unsubscribe<VALMELINCredentialsChanged>(this);
            _messageHub.Unsubscribe<BreedingOrganizationChanged>(this);
            _messageHub.Unsubscribe<InternetConnectionChanged>(this);
            _messageHub.Unsubscribe<AnimalListValmelinNumberChanged>(this);
            _messageHub.Unsubscribe<LabelBaseUserProfileIsConfiguredMessage>(this);

            _isDisposed = true;
        }

        protected virtual Task OnVALMELINCredentialsChangedAsync(VALMELINCredentialsChanged arg)
        {
            return Task.CompletedTask;
        }

        protected virtual async Task OnBreedingOrganizationChangedAsync(BreedingOrganizationChanged arg)
        {
            // Unlike OnInvalidAppVersionAsync, which ignores a null message, this handler throws
            // on null.
            if (arg == null)
            {
                throw new ArgumentNullException(nameof(arg));
            }

            // Only the cattle label flag and the logo are refreshed here; the husbandry flags and
            // the commands are left as they are.
            CanRegisterCattleLabel = _appContext.IsIpsSuisseFunctionActivated == true && _appContext.IsMembershipActivated;
            await _membershipImages.InitializeAsync();
            RaisePropertyChanged(nameof(MembershipLogoImageName));
        }

        protected virtual async Task OnInvalidAppVersionAsync(AppVersionInvalidMessage arg)
        {
            if (arg == null)
            {
                return;
            }
            await _dialog.ShowAlertDialogAsync(arg.Message, VALMELIN.Localizations.Localized.msgAuthentificationErrorTitle);
            // The app exits only after the alert task completes.
            _appTerminationUtility.ExitApp();
        }

        protected virtual async Task OnInternetConnectionChangedAsync(InternetConnectionChanged arg)
        {
            await Task.FromResult(false);
        }

        protected virtual async Task OnAnimalListValmelinNumberChangedAsync(AnimalListValmelinNumberChanged arg)
        {
            // Refreshes every flag this class keeps, as InitializeAsync does, then raises
            // can-execute on any commands already created.
            CanRegisterCattleLabel = _appContext.IsIpsSuisseFunctionActivated == true && _appContext.IsMembershipActivated;
            await _membershipImages.InitializeAsync();
            RaisePropertyChanged(nameof(MembershipLogoImageName));

            HusbandryWithCattle = _appContext.HasHusbandryWithCattle;
            HusbandryWithSwine = _appContext.HasHusbandryWithSwine;

            CanRegisterCattleLabel = IsSeldaDexMembershipActivated;
            CanOrderNewLabelEarTag = IsNewLabelEarTagOrderAvailable();

            _menuAsyncCommand?.RaiseCanExecuteChanged();
            _cattleLabelRegistrationCommand?.RaiseCanExecuteChanged();
            _newLabelEarTagOrderCommand?.RaiseCanExecuteChanged();
        }

        protected override bool CanExecuteMenuCommand(object obj)
        {
            // The swine arrival entry depends only on swine husbandry, so guests may use it, while
            // every other entry needs a non-guest user with cattle husbandry. For example, a guest
            // with swine husbandry can open Page-SwineArrivalNotification but no cattle entry.
            if (obj as string == "Page-SwineArrivalNotification")
            {
                return base.CanExecuteMenuCommand(obj) && HusbandryWithSwine;
            }
            return base.CanExecuteMenuCommand(obj) && !_appContext.IsUserGuest && HusbandryWithCattle;
        }

        protected override async Task ExecuteMenuCommandAsync(object obj)
        {
            // While the action calendar is busy, the five listed notification pages are blocked
            // with an alert; other pages go on to the checks below.
            if (_appContext.IsActionCalendarBusy)
            {
                if (obj is string item && !string.IsNullOrEmpty(item)
                                       && new[]
                                       {
                        PageNames.ArrivalNotification, PageNames.LeavingNotification, PageNames.BirthNotification,
                        PageNames.DeathBirthNotification, PageNames.DeceasedNotification
                    }.Contains(item))
                {
                    _dialog.HideWaitDialog();
                    await _dialog.ShowAlertDialogAsync(Localized.msgUpdatingEstrusData, VALMELIN.Localizations.Localized.titleNotifications);
                    _dialog.HideWaitDialog();
                    return;
                }
            }

            // Repeats the swine check from CanExecuteMenuCommand at execution time and explains
            // the refusal with an alert.
            if (string.Equals(obj as string, "Page-SwineArrivalNotification") && !HusbandryWithSwine)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgAnimalHusbandryNotContainsSwine, Localized.titleSwineArrivalNotification);
                return;
            }

            await base.ExecuteMenuCommandAsync(obj);
        }

        public virtual async Task OnCattleLabelRegistrationAsync(object arg)
        {
            // Only the cattle label leaving page is checked against CanRegisterCattleLabel; any
            // other parameter goes straight to base navigation.
            if (string.Equals(arg as string, "Page-CattleLabelLeavingNotification") && !CanRegisterCattleLabel)
            {
                _dialog.HideWaitDialog();
                _dialog.ShowToast(Localized.msgToastIpsSwissMembershipIsNotActivated, ToastDuration.Medium);
                return;
            }
            await base.ExecuteMenuCommandAsync(arg);
        }


        public virtual async Task OnLabelBaseMembershipConfiguredAsync(LabelBaseUserProfileIsConfiguredMessage arg)
        {
            CanRegisterCattleLabel = IsSeldaDexMembershipActivated;
            CanOrderNewLabelEarTag = IsNewLabelEarTagOrderAvailable();

            _cattleLabelRegistrationCommand?.RaiseCanExecuteChanged();
            _newLabelEarTagOrderCommand?.RaiseCanExecuteChanged();

            // The menu command is refreshed only after the husbandry flags are re-read, because
            // its can-execute depends on them.
            HusbandryWithCattle = _appContext.HasHusbandryWithCattle;
            HusbandryWithSwine = _appContext.HasHusbandryWithSwine;
            _menuAsyncCommand?.RaiseCanExecuteChanged();
            await Task.CompletedTask;
        }

        public virtual async Task OnNewLabelEarTagOrderAsync(string arg)
        {
            // Navigates to the page named by the command parameter through the base menu handling.
            await base.ExecuteMenuCommandAsync(arg);
        }
    }
}
