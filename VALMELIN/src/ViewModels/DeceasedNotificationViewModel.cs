/*
 * Collects a date of death and an ear tag number for one animal and sends them as a notification.
 * The ear tag is picked from a list of animals fetched through OnAccessingWebserviceAsync and
 * sorted with the sorter's MainNumberComparison. The main text of the picked item becomes
 * _earTagNumber. The constructor subscribes the view model to its own PropertyChanged, so each
 * property change re-evaluates whether sending is enabled. Sending saves a data object built from
 * the two fields, shows a confirmation and goes back. A DomainException or any other exception
 * caught here shows an alert, and the page stays open.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Extensions;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using Xamarin.Forms;
using VALMELIN.CustomControls;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Navigation;
using VALMELIN.Utilities;

namespace VALMELIN.ViewModels
{
    public class DeceasedNotificationViewModel : ViewModelBase, IInitializableAsync
    {
        private readonly INamedNavigation _navigation;
        private readonly IDeceasedNotificationManager _deceasedNotificationManager;
        private readonly IAnimalListManager _animalListManager;
        private readonly ICollectionSorter _sorter;
        private readonly IDialog _dialog;
        private readonly IOpenAuthValidationUiHelper _openAuthValidationUiHelper;
        /// <summary>
        /// The date of death that is sent. The send command is enabled only while its date part is
        /// not later than today.
        /// </summary>
        private DateTime _deceasedDate;
        /// <summary>
        /// MaxBirthDate and MinBirthDate are set in InitializeAsync to today and to 1 January 1980.
        /// They are read through the MaxBirthDate and MinBirthDate properties.
        /// </summary>
        private DateTime _maxBirthDate;
        private string _earTagNumber;
        private DateTime _minBirthDate;
        /// <summary>
        /// Both commands are created lazily by their properties. Until SendNotificationCommand is
        /// first read, _sendNotificationCommand is null and OnPropertyChanged refreshes nothing.
        /// </summary>
        protected VALMELINAsyncCommand _selectEarTagCommand;
        protected VALMELINAsyncCommand _sendNotificationCommand;

        public DeceasedNotificationViewModel(INamedNavigation navigation,
                                             IDialog dialog,
                                             IMessageHub messageHub,
                                             IDeceasedNotificationManager deceasedNotificationManager,
                                             IAnimalListManager animalListManager,
                                             ICollectionSorter sorter,
                                             IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(navigation, dialog, messageHub, openAuthValidationUiHelper)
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
            _navigation = navigation ?? throw new ArgumentNullException("navigation");
            _dialog = dialog ?? throw new ArgumentNullException("dialog");
            _deceasedNotificationManager = deceasedNotificationManager ?? throw new ArgumentNullException("deceasedNotificationManager");
            _animalListManager = animalListManager ?? throw new ArgumentNullException("animalListManager");
            _sorter = sorter ?? throw new ArgumentNullException("sorter");
            _openAuthValidationUiHelper = openAuthValidationUiHelper;
            // Each change to a property, including the ones OnSelectEarTagAsync raises by hand,
            // re-queries CanSubmitNotification.
            PropertyChanged += OnPropertyChanged;
        }

        public virtual DateTime DeceasedDate
        {
            get
            {
                return _deceasedDate;
            }
            set
            {
                // Equal values return early, so no event is raised and the command state is not
                // refreshed.
                if (_deceasedDate == value) return;

                _deceasedDate = value;
                RaisePropertyChanged(nameof(DeceasedDate));
            }
        }

        public virtual DateTime MaxBirthDate
        {
            get { return _maxBirthDate; }
            set
            {
                if (_maxBirthDate == value) return;

                _maxBirthDate = value;
                RaisePropertyChanged(nameof(MaxBirthDate));
            }
        }

        public virtual DateTime MinBirthDate
        {
            get { return _minBirthDate; }
            set
            {
                if (_minBirthDate == value) return;

                _minBirthDate = value;
                RaisePropertyChanged(nameof(MinBirthDate));
            }
        }

        public virtual string EarTagNumber
        {
            get
            {
                return _earTagNumber;
            }
            set
            {
                if (value == _earTagNumber) return;

                _earTagNumber = value;
                RaisePropertyChanged(nameof(EarTagNumber));
            }
        }

        /// <summary>
        /// The enable predicate always returns true, so picking an ear tag is never disabled.
        /// </summary>
        public virtual ICommand SelectEarTagCommand => _selectEarTagCommand ?? (_selectEarTagCommand = new VALMELINAsyncCommand(OnSelectEarTagAsync, arg => true, _dialog));

        /// <summary>
        /// CanSubmitNotification is the enable predicate. It is re-queried through
        /// OnPropertyChanged.
        /// </summary>
        public virtual ICommand SendNotificationCommand => _sendNotificationCommand ?? (_sendNotificationCommand = new VALMELINAsyncCommand(SubmitNotificationAsync, CanSubmitNotification, _dialog));

        /// <summary>
        /// Writes the backing fields directly, not through the setters, so no PropertyChanged is
        /// raised and the send command is not refreshed here. With an empty ear tag,
        /// CanSubmitNotification returns false until a tag is picked.
        /// </summary>
        public virtual async Task InitializeAsync()
        {
            _maxBirthDate = DateTime.Today;
            _minBirthDate = new DateTime(1980, 1, 1);
            _deceasedDate = DateTime.Today;
            _earTagNumber = string.Empty;

            // Awaiting an already completed task only satisfies the async signature; the method
            // finishes synchronously.
            await Task.FromResult(0);
        }

        /// <summary>
        /// Only dates are compared. A death date of today at 23:00 passes, and tomorrow's date
        /// fails. The ear tag must be non-null and non-empty, but whitespace-only text passes.
        /// </summary>
        protected virtual bool CanSubmitNotification()
        {
            var valueValid = _deceasedDate.Date <= DateTime.Today;
            var earTagValid = !string.IsNullOrEmpty(_earTagNumber);

            return valueValid && earTagValid;
        }

        protected virtual async Task SubmitNotificationAsync(object arg)
        {
            try
            {
                // Runs through OnAccessingWebserviceAsync. Any wait dialog already shown is hidden
                // before a new one is opened.
                async Task OnSendingNotification()
                {
                    this._dialog.HideWaitDialog();
                    this._dialog.ShowWaitDialog(Localized.lblWait);
                    // Captures the field values as they are when sending starts.
                    DeceasedNotificationData notificationData = new DeceasedNotificationData
                    {
                        DeceasedDate = this._deceasedDate,
                        EarTagNumber = this._earTagNumber
                    };

                    await this._deceasedNotificationManager.SaveAsync(notificationData);
                    this._dialog.HideWaitDialog();
                    await this._dialog.ShowAlertDialogAsync(Localized.msgNotificationResultSuccessMessage, Localized.msgNotificationResultTitle);

                    // The page is left only after the success alert has been awaited.
                    await _navigation.GoBackAsync();
                }

                await OnAccessingWebserviceAsync(OnSendingNotification);
            }
            catch (DomainException domainException)
            {
                await _dialog.ShowAlertDialogAsync(domainException.Message, domainException.ShortDescription);
            }
            catch (Exception)
            {
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleDeceasedNotification);
            }
            finally
            {
                // Hides the wait dialog on every path, even after the success path has already
                // hidden it.
                _dialog.HideWaitDialog();
            }
        }

        /// <summary>
        /// Runs for every property name. The null-conditional call skips the refresh while the send
        /// command has not been created yet.
        /// </summary>
        protected virtual void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) => _sendNotificationCommand?.RaiseCanExecuteChanged();

        protected virtual async Task OnSelectEarTagAsync(object arg)
        {
            try
            {
                var earTags = await GetSortedAnimalList();
                // A null list from the fetch ends the method with the ear tag unchanged. The
                // finally block still hides the wait dialog.
                if (earTags == null)
                {
                    return;
                }
                // Select is lazy, so idx is incremented as the picker enumerates the items.
                // Enumerated once, they get 0, 1, 2, … in sorted order.
                var idx = 0;
                var pickerSelectableItems = earTags
                    .Select(anm => new SimpleSelectableItemViewModel
                    {
                        IndexValue = idx++,
                        MainText = anm.EarTagNumber,
                        IsSelected = _earTagNumber == anm.EarTagNumber,
                        DetailText = anm.Name
                    });
                // The item whose ear tag equals the current one starts selected.
                var result = await _navigation.LetUserPickSingleAsync(PageNames.ListPicker,
                    pickerSelectableItems,
                    new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                    Localized.titleEarTagNumberPickerHead);

                if (result != null)
                {
                    // Compares trimmed values but stores the untrimmed MainText. For example,
                    // picking " AB1" when the field holds "AB1" changes nothing.
                    if (result.MainText.Trim() != _earTagNumber?.Trim())
                    {
                        _earTagNumber = result.MainText;
                        RaisePropertyChanged(nameof(EarTagNumber));
                    }
                }
                else
                {
                    // A null result clears the ear tag. Through OnPropertyChanged this disables
                    // sending.
                    _earTagNumber = string.Empty;
                    RaisePropertyChanged(nameof(EarTagNumber));
                }
            }
            catch (DomainException domainException)
            {
                await _dialog.ShowAlertDialogAsync(domainException.Message, domainException.ShortDescription);
            }
            catch (Exception)
            {
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleDeceasedNotification);
            }
            finally
            {
                _dialog.HideWaitDialog();
            }
        }

        /// <summary>
        /// Shows a wait dialog, fetches the animal list with the arguments null, null, false, and
        /// sorts it into an ObservableCollection by MainNumberComparison. A null fetch result
        /// passes through as null. If the fetch throws, the caller's finally closes the wait
        /// dialog.
        /// </summary>
        private async Task<System.Collections.ObjectModel.ObservableCollection<AnimalData>> GetSortedAnimalList()
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.lblWait);

            var remoteResult = await OnAccessingWebserviceAsync(() => _animalListManager.GetAnimalListAsync(null, null, false));
            var animalList = remoteResult?.ToList().GetSortedCollection(_sorter.MainNumberComparison);
            _dialog.HideWaitDialog();

            return animalList;
        }
    }
}
