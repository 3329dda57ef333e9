/*
 * Finishes the external sign-in once a registration has been chosen. It configures the web
 * service, caches the user and the chosen working focus, and initializes per-farm data, then
 * confirms the login and resets navigation. ConfirmAsync runs InteractivePreConfirmingAsync before
 * InteractiveConfirmUserAsync, so the manager's configuration and caches are in place before the
 * login is confirmed. Both steps read the VALMELIN number, focus and genus that the selection
 * handler left on the view model, and a null number skips the farm-specific setup. Failures are
 * caught in ConfirmAsync, which closes the wait dialog and shows an alert or the app-update popup.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.Localizations;
using IxnoVan.User_Settings;
using VALMELIN.Domain;
using ValmelinLocalized = VALMELIN.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    public class OpenAuthConfirmationHandler : IOpenAuthConfirmationHandler
    {
        private readonly IDialog _dialog;
        private readonly INavigationExt _navigation;
        private readonly IAppContext _appContext;
        private readonly ISCUserInfoManager _manager;
        private readonly IPrimaryWorkingFocusSetting _primaryWorkingFocusSetting;
        private readonly IShowAppUpdatePopupView _showAppUpdatePopupView;
        private readonly IInitializeEstrusMasterDataManager _initializeEstrusMasterDataManager;
        private readonly IAnimalHusbandryAddressManager _animalHusbandryAddressManager;

        public OpenAuthConfirmationHandler(IDialog dialog,
                                           INavigationExt navigation,
                                           IAppContext appContext,
                                           ISCUserInfoManager manager,
                                           IPrimaryWorkingFocusSetting primaryWorkingFocusSetting,
                                           IShowAppUpdatePopupView showAppUpdatePopupView,
                                           IInitializeEstrusMasterDataManager initializeEstrusMasterDataManager,
                                           IAnimalHusbandryAddressManager animalHusbandryAddressManager)
        {
            _dialog = dialog;
            _navigation = navigation;
            _appContext = appContext;
            _manager = manager;
            _primaryWorkingFocusSetting = primaryWorkingFocusSetting;
            _showAppUpdatePopupView = showAppUpdatePopupView;
            _initializeEstrusMasterDataManager = initializeEstrusMasterDataManager;
            _animalHusbandryAddressManager = animalHusbandryAddressManager;
        }

        public virtual async Task ConfirmAsync(IOpenAuthLoginViewModel viewModel)
        {
            try
            {
                // The pre-confirming step must finish first; if it throws, the user is never
                // confirmed and no navigation happens.
                await InteractivePreConfirmingAsync(viewModel);
                await InteractiveConfirmUserAsync(viewModel);
            }
            catch (DomainException ex)
            {
                // Each handler hides the wait dialog first because the failing step may have left
                // one open.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (InvalidVersionBuildException ex)
            {
                _dialog.HideWaitDialog();
                // A rejected build version shows the app-update popup with the exception's message
                // instead of an alert.
                await _showAppUpdatePopupView.ShowAsync(ex.Message);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ValmelinLocalized.msgUnknownError, ValmelinLocalized.msgCattleStatusRequestErrorTitle);
            }
        }

        protected virtual async Task InteractiveConfirmUserAsync(IOpenAuthLoginViewModel viewModel)
        {
            // The wait dialog covers only the remote confirmation call.
            _dialog.ShowWaitDialog(Localized.msgValiditingOpenAuthentionProcess);
            IConfirmedUserInfo confirmUserInfo = await _manager.ConfirmUserLoginAsync(viewModel);
            _dialog.HideWaitDialog();

            // Without a login or a confirmation result, the method stops with a toast and leaves
            // navigation where it is.
            if (!viewModel.IsLogin || confirmUserInfo is null)
            {
                _dialog.HideWaitDialog();
                _dialog.ShowToast(ValmelinLocalized.msgWarningLoginRequired, ToastDuration.Medium);
                return;
            }

            // Guest users skip the husbandry lookup. For other users the app context gets a code
            // built from the view model's AgateNumber and ValmelinNumber plus the type and text of
            // the active husbandry address.
            if (!_appContext.IsUserGuest)
            {
                IAnimalHusbandryAddress activeAnimalHusbandry = await _animalHusbandryAddressManager.GetAnimalHusbandryAddressAsync();
                _appContext.AnimalHusbandryCode = new AnimalHusbandryCodeMetaData
                                                  {
                                                      AgateNumber = viewModel.AgateNumber,
                                                      ValmelinNumber = viewModel.ValmelinNumber,
                                                      Type = activeAnimalHusbandry.AnimalHusbandryCode.Type,
                                                      Text = activeAnimalHusbandry.AnimalHusbandryCode.Text
                                                  };
            }

            // A null ValmelinNumber, after a cancelled pick or with no registration, opens the ear-tag
            // search; otherwise the animal list opens.
            await _navigation.ResetRootAsync((viewModel.ValmelinNumber != null)
                                                 ? "AnimalListRoute"
                                                 : "EarTagSearchRoute");
        }

        protected virtual async Task InteractivePreConfirmingAsync(IOpenAuthLoginViewModel viewModel)
        {
            // Configured from the app environment's name before any manager call below, as the
            // selection handler does before fetching focuses.
            _manager.ConfigureAnimalTracingIntegrationService(_appContext.Environment.ToString());

            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.msgSettingAccessToken);
            // Runs in a fixed order: web service configuration first, then the current user, then
            // the working focus. Each ShowWaitDialog call carries the message for the step that
            // follows it.
            await _manager.SetWebserviceConfigAsync(viewModel);
            _dialog.ShowWaitDialog(Localized.msgCachingCurrentUserInformation);
            await _manager.SetCurrentUserAsync(viewModel);

            _dialog.ShowWaitDialog(Localized.msgSettingWorkingFocus);
            // ValmelinNumber and the focus type may be null here when nothing was picked; they are
            // passed through unchanged.
            await _manager.SetWorkingFocusOrderPrimaryValmelinNumberAsync(new WorkingFocusOrderPrimaryValmelinNumberParamSetting(viewModel.ValmelinNumber, viewModel.SelectedWorkingFocusType, viewModel.SelectedGenusType));
            // The chosen primary focus is also saved as a user setting from the view model.
            await _primaryWorkingFocusSetting.SaveSettingsAsync(viewModel);

            // Caches the working-focus selection list for the user's AgateNumber.
            await _manager.CacheCurrentWorkingFocusSelectionListAsync(viewModel.AgateNumber);

            _dialog.ShowWaitDialog(Localized.msgInitilizingValmelinNumberSelection);
            // Runs whether or not a number was chosen.
            await _manager.InitializeValmelinNumberSelectionStatusAsync();

            // Genus settings and estrus master data need a concrete VALMELIN number, so both are
            // skipped without a selection.
            if (viewModel.ValmelinNumber != null)
            {
                // Value unwraps the number checked just above.
                await _appContext.InitializeAllGeneraSettingsAsync(viewModel.ValmelinNumber.Value);

                // Estrus master data is loaded only when the app context reports a husbandry with
                // cattle.
                if (_appContext.HasHusbandryWithCattle) await _initializeEstrusMasterDataManager.InitializeEstrusMasterDataAsync();
            }

            // Reached only on success; when a step throws, the handlers in ConfirmAsync close the
            // dialog instead.
            _dialog.HideWaitDialog();
        }
    }
}
