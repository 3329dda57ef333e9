/*
 * Backs the app-update screen. InitializeAsync must receive the update message as its first
 * argument; it gets a model from the initial handler and publishes it through Model.
 * UpdateAppCommand runs OnUpdateAppAsync, which hands the work to the update handler. Both paths
 * catch any exception, hide a possibly open wait dialog and show a generic error alert, so the
 * exception does not reach the caller.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using IxnoVan.Localizations;
using IxnoVan.Models;

namespace IxnoVan.ViewModels {
    public class AppUpdateViewModel : ViewModelAbs, IAppUpdateViewModel, IInitializableAsync<string> {
        private readonly IDialog _dialog;
        private readonly IUpdateAppHandler _updateAppHandler;
        private readonly IAppUpdateModelInitialHandler _appUpdateModelInitialHandler;
        private IAppUpdateModel _model;
        private readonly AsyncCommand _updateAppCommand;


        public AppUpdateViewModel(IDialog dialog, IUpdateAppHandler updateAppHandler, IAppUpdateModelInitialHandler appUpdateModelInitialHandler) {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _updateAppHandler = updateAppHandler ?? throw new ArgumentNullException(nameof(updateAppHandler));
            _appUpdateModelInitialHandler = appUpdateModelInitialHandler ?? throw new ArgumentNullException(nameof(appUpdateModelInitialHandler));
            // The command is created once, and its can-execute check always returns true, so the
            // bound control stays enabled.
            _updateAppCommand = new AsyncCommand(OnUpdateAppAsync, () => true);
        }
        
        public virtual IAppUpdateModel Model {
            get => _model;
            set => Set(ref _model, value);
        }
        
        public virtual ICommand UpdateAppCommand => _updateAppCommand;

        public virtual async Task OnUpdateAppAsync(object arg) {
            try {
                await _updateAppHandler.UpdateAppAsync();
            } catch (Exception e) {
                // The wait dialog is hidden before the alert, so an overlay left open by the
                // failing call does not stay on screen.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleAppUpdate);
            } finally {
            }
        }

        public virtual async Task InitializeAsync(params string[] param) {
            try {
                // Only the first argument is used. A null or empty array throws here and is
                // handled by the catch like any other failure.
                Model = _appUpdateModelInitialHandler.Initialize(param[0]);
            } catch (Exception e) {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleAppUpdate);
            } 
        }
               
    }
}
