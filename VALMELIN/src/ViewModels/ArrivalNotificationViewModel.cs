/*
 * Collects an ear tag number, an arrival date and an origin husbandry number, and sends them as an
 * arrival notification through IArrivalNotificationManager. The validity of the ear tag and
 * husbandry fields is pushed in through IsValidEarTagNumber and IsValidHusbandry. Each change
 * re-evaluates SendButtonIsEnabled and the send command's CanExecute, both of which require both
 * flags. Sending shows a wait dialog and converts the husbandry text to a number; on success it
 * shows a confirmation and navigates back, and failures become alerts.
 */
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;

namespace VALMELIN.ViewModels
{
    public class ArrivalNotificationViewModel : ViewModelBase
    {
        private readonly INamedNavigation _navigator;
        private readonly ITVDBarcode _valmelinBarcode;
        private readonly IDialog _dialog;
        private readonly IArrivalNotificationManager _arrivalNotificationManager;
        private readonly VALMELINAsyncCommand _sendArrivalNotificationCommandAsync;
        private string _earTagNumber;
        private DateTime _eventDate;
        private bool _isValidEarTagNumber;
        private bool _isValidHusbandry;
        private bool _sendButtonIsEnabled;
        private string _husbandry;

        public ArrivalNotificationViewModel(INamedNavigation navigator, ITVDBarcode valmelinBarcode, IDialog valmelinDialog, IMessageHub messageHub,
            IArrivalNotificationManager arrivalNotificationManager, IOpenAuthValidationUiHelper openAuthValidationUiHelper)
            : base(navigator, valmelinDialog, messageHub, openAuthValidationUiHelper)
        {
            // Both are checked here, although only the base class receives them.
            if (messageHub == null) throw new ArgumentNullException(nameof(messageHub));
            if (openAuthValidationUiHelper == null) throw new ArgumentNullException(nameof(openAuthValidationUiHelper));

            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _valmelinBarcode = valmelinBarcode ?? throw new ArgumentNullException(nameof(valmelinBarcode));
            _dialog = valmelinDialog ?? throw new ArgumentNullException(nameof(valmelinDialog));
            _arrivalNotificationManager = arrivalNotificationManager ?? throw new ArgumentNullException(nameof(arrivalNotificationManager));

            _sendArrivalNotificationCommandAsync = new VALMELINAsyncCommand(OnSendNotificationAsync, CanSendCommand, valmelinDialog);
            // The arrival date defaults to the current time, and the string fields start empty
            // rather than null.
            _eventDate = DateTime.Now;
            _husbandry = string.Empty;
            _earTagNumber = string.Empty;
        }

        /// <summary>
        /// Evaluated on each read, so the upper bound follows the clock.
        /// </summary>
        public DateTime MaxDateArrival => DateTime.Now;

        /// <summary>
        /// Fixed lower bound for the arrival date.
        /// </summary>
        public DateTime MinDateArrival => new DateTime(1980, 1, 1);

        public string EarTagNumber
        {
            get => _earTagNumber;
            set
            {
                if (value == _earTagNumber) return;
                _earTagNumber = value;
                RaisePropertyChanged();
            }
        }

        public DateTime EventDate 
        { 
            get => _eventDate;
            set
            {
                if (value == _eventDate) return;
                _eventDate = value;
                RaisePropertyChanged();
            }
        }

        public bool IsValidEarTagNumber
        {
            get => _isValidEarTagNumber;
            set
            {
                if (value == _isValidEarTagNumber) return;
                _isValidEarTagNumber = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(SendButtonIsEnabled));
                // Re-notifies the derived SendButtonIsEnabled and the command's CanExecute, so the
                // button and the command stay in step.
                _sendArrivalNotificationCommandAsync.RaiseCanExecuteChanged();
            }
        } 

        public bool IsValidHusbandry
        {
            get => _isValidHusbandry;
            set
            {
                if (value == _isValidHusbandry) return;
                _isValidHusbandry = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(SendButtonIsEnabled));
                // Same notifications as for the ear tag flag.
                _sendArrivalNotificationCommandAsync.RaiseCanExecuteChanged();
            }
        }

        public bool SendButtonIsEnabled
        {
            get
            {
                // The getter recomputes from both flags on each read, so a value written through
                // the setter is overwritten on the next read.
                if (IsValidEarTagNumber && IsValidHusbandry)
                {
                    _sendButtonIsEnabled = true;
                }
                else
                {
                    _sendButtonIsEnabled = false;
                }
                return _sendButtonIsEnabled;
            }
            set
            {
                if (value == _sendButtonIsEnabled) return;
                _sendButtonIsEnabled = value;
                RaisePropertyChanged();
            }
        }

        public string Husbandry
        {
            get => _husbandry;
            set
            {
                if (_husbandry == value) return;
                _husbandry = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Takes the first eight characters; Substring throws ArgumentOutOfRangeException when
        /// Husbandry is shorter than that.
        /// </summary>
        public string FormattedHusbandryCode => Husbandry.Substring(0, 8);

        public ITVDBarcode BarcodeReader => _valmelinBarcode;

        protected virtual bool CanSendCommand(object obj)
        {
            // Same condition that SendButtonIsEnabled reports.
            return IsValidEarTagNumber && IsValidHusbandry;
        }

        protected virtual async Task OnSendNotificationAsync(object obj)
        {
            try
            {
                // Hides any open wait dialog before showing a new one.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);

                var animalArrivalData = new AnimalArrivalData
                {
                    EarTagNumber = EarTagNumber,
                    EventDate = EventDate,
                    VALMELINNumberOrigin = int.Parse(Husbandry.Replace(".", ""))
                };

                await OnAccessingWebserviceAsync(() => _arrivalNotificationManager.SendArrivalNotificationAsync(animalArrivalData));

                _dialog.HideWaitDialog();
                // The wait dialog is hidden before this alert, and navigation back happens only
                // after the alert task completes.
                await _dialog.ShowAlertDialogAsync(Localized.msgNotificationResultSuccessMessage,
                    Localized.msgNotificationResultTitle);
                await _navigator.GoBackAsync();
            }
            catch(DomainException domain)
            {
                _dialog.HideWaitDialog();
                // Domain errors show their message under the arrival-notification error title, and
                // the page stays open.
                await _dialog.ShowAlertDialogAsync(domain.Message, Localized.msgWriteCattleArrivalBatchNotificationRequestErrorTitle);
            }
            catch (Exception ex)
            {
                // Unexpected errors are written to debug output and then reported generically.
                Debug.WriteLine(ex);
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError,
                    Localized.msgWriteCattleArrivalBatchNotificationRequestErrorTitle);
            }
        }

        /// <summary>
        /// Exposes the command built in the constructor, whose CanExecute is CanSendCommand.
        /// </summary>
        public ICommand SendArrivalNotification => _sendArrivalNotificationCommandAsync;
    }
}
