/*
 * Holds an ear tag number set through EarTagQueryNumber and offers two commands on it: opening the
 * animal history page with the number, and fetching the animal's state to show on the status page.
 * Both commands are enabled only while IsValidEarTagNumber is true. Validity is not computed here;
 * its setter refreshes the enabled state of both commands. The barcode reader is only passed
 * through as BarCodeReader.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Navigation;

namespace VALMELIN.ViewModels
{
    public class EarTagQueryViewModel : ViewModelBase
    {
        private readonly INamedNavigation _navigator;
        private readonly IAnimalStatusManager _animalStatusManager;
        private readonly IDialog _dialog;
        private readonly VALMELINAsyncCommand _openHistoryCommand;
        private readonly VALMELINAsyncCommand _tapAnimalStatusButtonCommand;
        private string _earTagQueryNumber = string.Empty;
        private bool _isValidEarTagNumber;
        private readonly ITVDBarcode _barCodeReader;

        public EarTagQueryViewModel(
            INamedNavigation navigator,
            ITVDBarcode barCodeReader,
            IAnimalStatusManager animalStatusManager,
            IDialog dialog,
            IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            // These checks run after the base constructor has already received the arguments.
            if (messageHub == null)
            {
                throw new ArgumentNullException("messageHub");
            }
            if (openAuthValidationUiHelper == null)
            {
                throw new ArgumentNullException("openAuthValidationUiHelper");
            }
            _navigator = navigator ?? throw new ArgumentNullException("navigator");
            _barCodeReader = barCodeReader ?? throw new ArgumentNullException("barCodeReader");
            _animalStatusManager = animalStatusManager ?? throw new ArgumentNullException("animalStatusManager");
            _dialog = dialog ?? throw new ArgumentNullException("dialog");
            // Both commands are created eagerly with null as the dialog argument, and they share
            // CanClickButtons as their enable predicate.
            _tapAnimalStatusButtonCommand = new VALMELINAsyncCommand(OnAnimalStatusButtonTapAsync, CanClickButtons, null);
            _openHistoryCommand = new VALMELINAsyncCommand(OpenAnimalHistoryPage, CanClickButtons, null);
        }


        public ICommand OpenHistoryCommand => _openHistoryCommand;

        public ICommand TapAnimalStatusButtonCommand => _tapAnimalStatusButtonCommand;

        public string EarTagQueryNumber
        {
            get { return _earTagQueryNumber; }
            set
            {
                // Changing the number does not refresh the commands; only a change to
                // IsValidEarTagNumber does.
                if (value == _earTagQueryNumber) return;

                _earTagQueryNumber = value;
                RaisePropertyChanged(nameof(EarTagQueryNumber));
            }
        }

        public bool IsValidEarTagNumber
        {
            get
            {
                return _isValidEarTagNumber;
            }
            set
            {
                if (value == _isValidEarTagNumber) return;

                _isValidEarTagNumber = value;
                RaisePropertyChanged(nameof(IsValidEarTagNumber));
                // Both commands are refreshed because they share the same predicate.
                _tapAnimalStatusButtonCommand.RaiseCanExecuteChanged();
                _openHistoryCommand.RaiseCanExecuteChanged();
            }
        }

        public virtual ITVDBarcode BarCodeReader => _barCodeReader;

        protected virtual bool CanClickButtons(object obj) => IsValidEarTagNumber;

        protected virtual async Task OpenAnimalHistoryPage(object obj)
        {
            // Passes the current number and the string "EarTagQuery" as the navigation arguments.
            await _navigator.GoToAsync(PageNames.AnimalHistory, EarTagQueryNumber, "EarTagQuery");
        }

        protected virtual async Task OnAnimalStatusButtonTapAsync(object obj)
        {
            try
            {
                // Hides any wait dialog already shown before a new one is opened.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);

                var result = await OnAccessingWebserviceAsync(() => _animalStatusManager.GetCattleStateAsync(_earTagQueryNumber));

                _dialog.HideWaitDialog();

                // A null state result leaves the page open and shows no message.
                if (result != null)
                {
                    await _navigator.GoToAsync(PageNames.AnimalStatus, result);
                }
            }
            catch (DomainException domainException)
            {
                _dialog.HideWaitDialog();
                // Shows a domain error with the fixed notification title, not the exception's
                // ShortDescription.
                await _dialog.ShowAlertDialogAsync(domainException.Message, Localized.msgNotificationResultTitle);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }
            finally
            {
                // Runs after the catch blocks have already hidden the dialog, so the dialog is
                // hidden on every path.
                _dialog.HideWaitDialog();
            }
        }
    }
}
