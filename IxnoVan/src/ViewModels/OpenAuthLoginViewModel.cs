/*
 * Runs the OAuth login screen on top of the base VALMELIN login view model, passing confirm,
 * auto-selection, logout and environment switching to the delegates in IOpenAuthViewModelHandlers.
 * InitializeAsync configures the animal tracing service for the current environment and sets a
 * default logo. When the user is already logged in, it also loads the working focus (the saved
 * setting, or else the server's list), hands it to the manager, stores it on the view model and
 * swaps in the membership logo. The environment command shows an action sheet of Qs, Test and
 * Prod, and a choice updates Environment, the testing flag and the handlers. A message hub
 * subscription made in the constructor refreshes the logo, and Dispose removes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.OAuthClient.Extra.Abs;
using Taldara.Components.XamarinForms;
using Taldara.CustomControls;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Models;
using IxnoVan.Models.Interfaces;
using IxnoVan.User_Settings;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.AnimalTracing;
using VALMELIN.AppSettings;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.ViewModels;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.ViewModels
{
    public class OpenAuthLoginViewModel : VALMELIN.ViewModels.OpenAuthLoginViewModel, IOpenAuthLoginViewModel
    {
        private readonly IDialog _dialog;
        private readonly IMessageHub _messageHub;
        private readonly ISCUserInfoManager _manager;
        private readonly IAppContext _appContext;
        private readonly IMembershipImages _membershipImages;
        private readonly IPrimaryWorkingFocusSetting _primaryWorkingFocusSetting;
        private readonly IOpenAuthViewModelHandlers _handlers;
        private readonly AsyncCommand _setEnvironmentCommand;

        private bool _isTestingEnvironment;
        private string _logo;

        /// <summary>
        /// Starts true and is cleared by the first Dispose, so later Dispose calls return early and
        /// the hub unsubscription runs once.
        /// </summary>
        private bool _disposing = true;

        /// <summary>
        /// Stays an empty list unless InitializeAsync runs its logged-in branch and replaces it.
        /// </summary>
        public virtual IEnumerable<Genus> Genera { get; set; } = new List<Genus>();

        public OpenAuthLoginViewModel(IDialog dialog, IMessageHub messageHub, ISCUserInfoManager manager, IRootPageSetter rootPageSetter, ISettings settings, IAppContext appContext, IMembershipImages membershipImages, IPrimaryWorkingFocusSetting primaryWorkingFocusSetting, IOpenAuthViewModelHandlers handlers) : base(dialog, manager, rootPageSetter, settings)
        {
            _dialog = dialog;
            _messageHub = messageHub;
            _manager = manager;
            _appContext = appContext;
            _membershipImages = membershipImages;
            _primaryWorkingFocusSetting = primaryWorkingFocusSetting;
            _handlers = handlers;

            // CanSetEnvironment returns true here, so the command is always executable unless a
            // subclass overrides it.
            _setEnvironmentCommand = new AsyncCommand(OnSetEnvironmentAsync, CanSetEnvironment);

            // Logo refreshes whenever the animal list's VALMELIN number changes; this subscription is
            // removed in Dispose.
            _messageHub.Subscribe<Domain.Event_Messages.AnimalListValmelinNumberChanged>(OnAnimalListValmelinNumberChanged);
        }

        public virtual bool IsTestingEnvironment
        {
            get => _isTestingEnvironment;
            set
            {
                // PropertyChanged is raised only on a real change; the value is recomputed as true
                // for any environment other than Prod.
                if (_isTestingEnvironment == value)
                    return;

                _isTestingEnvironment = value;
                RaisePropertyChanged(nameof(IsTestingEnvironment));
            }
        }

        public override string Logo
        {
            get => _logo;
            set
            {
                // Same change guard as IsTestingEnvironment, so setting an equal name raises no
                // notification.
                if (_logo == value)
                    return;

                _logo = value;
                RaisePropertyChanged(nameof(Logo));
            }
        }

        public override ICommand SetEnvironmentCommand => _setEnvironmentCommand;

        public virtual WorkingFocusType? SelectedWorkingFocusType { get; set; }

        public virtual Genus? SelectedGenusType { get; set; }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // The service is configured from the enum's name, as OpenAuthSetEnvironmentHandler
            // does after a switch.
            _manager.ConfigureAnimalTracingIntegrationService(Environment.ToString());
            // A fixed default image name, shown until SetLogoAsync replaces it with the membership
            // logo.
            Logo = "Logo_1_3_9.png";

            if (IsLogin)
            {
                // Any wait dialog still open is hidden before the access-token message is shown;
                // the branch hides it again at its end.
                _dialog.HideWaitDialog();

                _dialog.ShowWaitDialog(IxnoVan.Localizations.Localized.msgSettingAccessToken);

                // The saved focus must be known before the manager initializes the selected VALMELIN
                // number, which takes it as input.
                var (selectedWorkingFocusType, selectedGenusType, genera) = await GetSettingWorkingFocusSettingsAsync(ValmelinNumber);

                await _manager.InitializeValmelinNumberSelectedByCurrentUserInfoAsync(this, selectedWorkingFocusType, selectedGenusType);

                // These are assigned only after the manager call completes.
                SelectedWorkingFocusType = selectedWorkingFocusType;
                SelectedGenusType = selectedGenusType;
                Genera = genera;

                await SetLogoAsync();

                _dialog.HideWaitDialog();
            }

            // Runs whether or not the user is logged in, e.g. Qs or Test give true and Prod gives
            // false.
            IsTestingEnvironment = Environment != ServerEnvironment.Prod;
        }

        /// <summary>
        /// Returns the saved focus if one is stored; otherwise falls back to the server's
        /// working-focus list entry for this VALMELIN number.
        /// </summary>
        protected virtual async Task<(WorkingFocusType, Genus, IEnumerable<Genus> Genera)> GetSettingWorkingFocusSettingsAsync(int? valmelinNumber)
        {
            // With no VALMELIN number there is nothing to look up, so the defaults are None, Rindvieh
            // and no genera.
            if (!valmelinNumber.HasValue)
            {
                return (WorkingFocusType.None, Genus.Rindvieh, new List<Genus>());
            }

            // The stored setting is loaded only when a VALMELIN number is present.
            var setting = await _primaryWorkingFocusSetting.LoadSettingsAsync();

            var selectedWorkingFocusType = setting.SelectedWorkingFocusType;
            Genus selectedGenusType = setting.SelectedGenusType;
            IEnumerable<Genus> genders = setting.Genera;

            // Any saved focus other than None wins and is returned without asking the manager;
            // None falls through to the server's list.
            if (selectedWorkingFocusType != WorkingFocusType.None)
            {
                return (selectedWorkingFocusType, selectedGenusType, genders);
            }

            var workingFocuses = await _manager.GetWorkingFocusesAsync(this);
            // A null result from the manager is treated as an empty list, so FirstOrDefault
            // returns null and the defaults below apply.
            var workingFocusSettings = workingFocuses?.ToList() ??
                                       new List<WorkingFocusSelection>();

            // The int? is compared with each entry's number, and the first matching entry is used
            // if several share it.
            var workingFocusSetting =
                workingFocusSettings.FirstOrDefault(w => valmelinNumber == w.ValmelinNumber);

            // No entry matching the VALMELIN number yields the same defaults as a missing VALMELIN number.
            selectedWorkingFocusType = workingFocusSetting?.WorkingFocusType ?? WorkingFocusType.None;
            selectedGenusType = workingFocusSetting?.GenusType ?? Genus.Rindvieh;
            genders = workingFocusSetting?.ToDomainGenera ?? new List<Genus>();

            return (selectedWorkingFocusType, selectedGenusType, genders);
        }

        public override void Dispose()
        {
            if (!_disposing)
                return;

            _messageHub.Unsubscribe<Domain.Event_Messages.AnimalListValmelinNumberChanged>(this);

            _disposing = false;
        }

        protected override async Task OnConfirmLoginAsync(object arg)
        {
            await _handlers.ConfirmAsync(this);
        }

        protected virtual bool CanSetEnvironment(object arg)
        {
            return true;
        }

        protected virtual async Task OnSetEnvironmentAsync(object arg)
        {
            _dialog.ShowToast(
                "Server environment can now be set manually.",
                toastNotificationType: Taldara.Components.Portable.ToastNotificationType.Info);

            // Display names map to the enum's int values, and the current Environment is passed as
            // its int value; the choice arrives later in OnEnvironmentSelectedAsync.
            _dialog.ShowEnumActionSheet(
                new Dictionary<string, int>
                {
                    {ServerEnvironment.Qs.ToString(), (int) ServerEnvironment.Qs},
                    {ServerEnvironment.Test.ToString(), (int) ServerEnvironment.Test},
                    {ServerEnvironment.Prod.ToString(), (int) ServerEnvironment.Prod}
                },
                VALMELIN.Localizations.Localized.btnCancel,
                OnEnvironmentSelectedAsync,
                (int)Environment);

            // Nothing else here is awaited; the selection is handled by the callback, not by this
            // task.
            await Task.CompletedTask;
        }

        protected virtual async void OnEnvironmentSelectedAsync(int i)
        {
            // Environment is set first, so both the testing flag and the handler see the new
            // value.
            Environment = (ServerEnvironment)i;

            IsTestingEnvironment = Environment != ServerEnvironment.Prod;

            await _handlers.SetEnvironmentAsync(Environment);
        }

        protected virtual async Task OnAnimalListValmelinNumberChanged(Domain.Event_Messages.AnimalListValmelinNumberChanged arg)
        {
            await SetLogoAsync();
        }
        protected virtual async Task SetLogoAsync()
        {
            // The images are initialized before LogoImageName is read.
            await _membershipImages.InitializeAsync();
            Logo = _membershipImages.LogoImageName;
        }

        protected override async Task OnSelectValmelinNumberAsync(object arg)
        {
            // After auto-selection, the confirm command's can-execute is re-raised, which is
            // possible only when it is an AsyncCommand.
            await _handlers.AutoSelectValmelinNumberAsync(this);

            (ConfirmLoginCommand as AsyncCommand)?.RaiseCanExecuteChanged();
        }

        protected override async Task OnLoginAsync(object arg)
        {
            await base.OnLoginAsync(arg);

            // Auto-selection runs only if the base login left IsLogin true.
            if (IsLogin)
            {
                await _handlers.AutoSelectValmelinNumberAsync(this);

                (ConfirmLoginCommand as AsyncCommand)?.RaiseCanExecuteChanged();
            }
        }

        protected override async Task OnLogoutAsync(object arg)
        {
            await _handlers.LogoutAsync(this);
        }

        protected override bool CanConfirmLogin(object arg)
        {
            // Confirming the login is enabled only while the app context reports the guest role.
            return _appContext.HasGuestRole;
        }
    }
}
