/*
 * Runs a screen on which an inseminator is ordered for one animal and its estrus is registered.
 * InitializeAsync copies the animal's data from the navigation parameter and prepares an audio
 * file for the voice recorder. It then hands this instance to the manager, which reads and writes
 * it through the interfaces the class implements. The user picks region, estrus category, a
 * primary and a secondary bull and records a voice message. The order command is enabled only when
 * CanOrderAlderoInseminator's conditions hold; it submits the order, then the estrus registration,
 * and navigates back.
 */
#region using

using Autofac;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using Rg.Plugins.Popup.Extensions;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Externals.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Utilities;
using IxnoVan.Views;
using System;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN;
using VALMELIN.Navigation;
using Xamarin.Forms;

#endregion

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// The view model is passed as itself to the manager in every manager call, so the implemented
    /// interfaces are how the manager reads and fills the screen's state.
    /// </summary>
    public class SytanexInseminatorOrderingViewModel : ScViewModelBase, ISytanexInseminatorOrderingViewModel,
        IInitializableAsync<SytanexInseminatorOrderingNavParam>,
        IInitialInseminatorOrdering,
        IInseminatorOrdering,
        ISelectedBullArticleId,
        ILastBullArticles,
        ISelectedLastBullArticle,
        ISelectedBullArticle,
        ISelectedLastBullIndex,
        ISearchedSelectedBullArticle,
        IDisposable
    {
        /// <summary>
        /// Used for the picker pages, going back after a successful order, and in the base
        /// constructor.
        /// </summary>
        private readonly INavigationExt _navigator;

        private readonly IDialog _dialog;

        private readonly IMessageHub _messageHub;

        /// <summary>
        /// Receives this instance on each call and works on the properties exposed through the
        /// implemented interfaces, such as region, category, bull articles and indices.
        /// </summary>
        private readonly IAlderoInseminatorOrderingManager _manager;

        /// <summary>
        /// Shown as a popup by OnInfoAsync, which casts it to a popup page, so the registered
        /// implementation must derive from that page type.
        /// </summary>
        private readonly IRecordingInfoPage _recordingInfoPage;

        /// <summary>
        /// Opens the bull search page modally; its choice comes back as a message-hub message, not
        /// as a return value.
        /// </summary>
        private readonly IModalNavigation _modalNavigation;

        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        /// <summary>
        /// Creates the recording file in InitializeAsync and converts the finished recording to
        /// Base64 in RecordingEnded.
        /// </summary>
        private readonly IAudioStorageService _audioStorageService;

        /// <summary>
        /// Does the actual recording and playback; its IsRecorderInitialized flag gates the record,
        /// play and stop commands.
        /// </summary>
        private readonly IInseminatorOrderingAudioService _inseminatorOrderingAudioService;

        private readonly AsyncCommand _selectEstrusCategoryCommand;

        private readonly AsyncCommand _selectInseminationServiceRegionCommand;

        private readonly AsyncCommand _orderAlderoInseminatorCommand;

        private readonly AsyncCommand _recordMessageCommand;

        private readonly AsyncCommand _playRecordedMessageCommand;

        private readonly AsyncCommand _infoCommand;

        private readonly AsyncCommand _stopRecordPlayMessageCommand;

        /// <summary>
        /// Icon glyph strings, exposed read-only through RecordIcon, PlayIcon, InfoIcon and
        /// StopIcon for the view to render.
        /// </summary>
        private readonly string _recordIcon = "\uf130";

        private readonly string _playIcon = "\uf01d";

        private readonly string _infoIcon = "\uf05a";

        private readonly string _stopIcon = "\uf28E";

        private string _earTagNumber;

        private string _name;

        private string _breedingStatusText;

        private string _transponderNumberText;

        private DateTime _estrusDate = DateTime.Today;

        /// <summary>
        /// Status line under the recorder; written by the record, play and stop paths through Set
        /// so the view is notified although EndRecordMessage has no setter.
        /// </summary>
        private string _endRecordMessage = string.Empty;

        private string _estrusCategoryText;

        private string _mobileNumberText;

        private string _inseminationServiceRegionText;

        private readonly float _recordPlayProgress;

        /// <summary>
        /// The recording and playing flags are changed only inside the record, play and stop
        /// handlers and block each other's commands while set.
        /// </summary>
        private bool _isRecordingMessage;

        private bool _isPlayingMessage;

        /// <summary>
        /// Starts true so the first Dispose call unsubscribes; Dispose then clears it, so later
        /// calls pass false and do nothing.
        /// </summary>
        private bool _isDisposing = true;

        /// <summary>
        /// Mirrors IsExceptional of the chosen region for binding; reset to false when the region
        /// picker returns nothing.
        /// </summary>
        private bool _isExceptionalInseminationServiceRegion = false;

        private string _selectedBullTypeText;

        private readonly AsyncCommand _selectBullTypeCommand;

        /// <summary>
        /// Value of the last choice in the primary bull-type action sheet (0 empty, 1 type 01, 2
        /// type 02); null until InitializeAsync sets it to 0, and passed back to the sheet as the
        /// current choice.
        /// </summary>
        private int? _selectedBullType;

        /// <summary>
        /// Same as _selectedBullType but for the secondary bull, reset to 0 whenever the secondary
        /// selection is reset.
        /// </summary>
        private int? _selectedSecondaryBullType;

        private string _bullName;

        private string _bullRaceCode;

        private string _bullEartagNumber;

        private string _bullArticleName;

        private string _bullArticleId;

        private string _registrationPointName;

        private readonly AsyncCommand _selectSecondaryBullTypeCommand;

        private string _selectedSecondaryBullTypeText;

        private string _secondaryBullEartagNumber;

        private string _secondaryBullName;

        private string _secondaryBullRaceCode;

        private string _secondaryBullArticleName;

        /// <summary>
        /// Fixed when the instance is created: 23:59:59 local time of that day, so a screen left
        /// open past midnight keeps the previous day as its upper bound.
        /// </summary>
        public virtual DateTime MaxEstrusDate { get; } = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, DateTimeKind.Local);

        /// <summary>
        /// Lower bound for the estrus date picker, one hundred years before the moment the instance
        /// is created.
        /// </summary>
        public virtual DateTime MinEstrusDate { get; } = DateTime.Now.AddYears(-100);

        public SytanexInseminatorOrderingViewModel(
            INavigationExt navigator,
            IDialog dialog,
            IMessageHub messageHub,
            IAlderoInseminatorOrderingManager manager,
            IRecordingInfoPage recordingInfoPage,
            VALMELIN.IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            IModalNavigation modalNavigation,
            ISinglePickerNavigationHandler singlePickerNavigationHandler,
            IAudioStorageService audioStorageService,
            IInseminatorOrderingAudioService inseminatorOrderingAudioService) : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            // Only stores dependencies, builds commands and subscribes; no data is loaded until
            // InitializeAsync runs.
            _navigator = navigator;
            _dialog = dialog;
            _messageHub = messageHub;
            _manager = manager;
            _recordingInfoPage = recordingInfoPage;
            _modalNavigation = modalNavigation;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _audioStorageService = audioStorageService;
            _inseminatorOrderingAudioService = inseminatorOrderingAudioService;

            _selectEstrusCategoryCommand = new AsyncCommand(x => OnSelectEstrusCategoryAsync(x), x => CanSelectEstrusCategory(x));

            _selectInseminationServiceRegionCommand = new AsyncCommand(x => OnSelectInseminationServiceRegionAsync(x), x => CanSelectInseminationServiceRegion(x));

            _orderAlderoInseminatorCommand = new AsyncCommand(x => OnOrderAlderoInseminatorAsync(x), x => CanOrderAlderoInseminator(x));

            _recordMessageCommand = new AsyncCommand(x => OnRecordMessageAsync(x), x => CanRecordMessage(x));

            _playRecordedMessageCommand = new AsyncCommand(x => OnPlayRecordedMessage(x), x => CanPlayRecordedMessage(x));

            _infoCommand = new AsyncCommand(x => OnInfoAsync(x), x => CanInfo(x));

            _stopRecordPlayMessageCommand = new AsyncCommand(x => OnStopAsync(x), x => CanStop(x));

            _selectBullTypeCommand = new AsyncCommand(x => OnSelectBullTypeAsync(x), x => CanSelectBullType(x));

            _selectSecondaryBullTypeCommand = new AsyncCommand(x => OnSelectSecondaryBullTypeAsync(x), x => CanSelectSecondaryBullType(x));

            // Null here and set to 0 by InitializeAsync, so a bull-type sheet opened before
            // initialization receives null as the current choice.
            _selectedBullType = null;
            _selectedSecondaryBullType = null;

            // The three subscriptions stay active until Dispose; each handler shows its own alert
            // on failure, since nothing awaits it here.
            _messageHub.Subscribe<InseminatorOrderingSuccessful>(arg => OnInseminationOrderingSuccessfulAsync(arg));

            // The search page sends this message after choosing a primary bull; the handler copies
            // its fields into the Bull* properties.
            _messageHub.Subscribe<SearchedSelectedBullArticleMessage>(OnSearchedSelectedBullArticleAsync);

            _messageHub.Subscribe<SearchedSelectedSecondaryBullArticleMessage>(OnSearchedSelectedSecondaryBullArticleAsync);
        }

        #region Properties

        /// <summary>
        /// The notifying properties all store through the base Set with their own name;
        /// InitializeAsync bypasses them by writing the backing fields and raising one change for
        /// all.
        /// </summary>
        public virtual string EarTagNumber
        {
            get => _earTagNumber;
            set => Set(ref _earTagNumber, value, nameof(EarTagNumber));
        }

        public virtual string Name
        {
            get => _name;
            set => Set(ref _name, value, nameof(Name));
        }

        public virtual string BreedingStatusText
        {
            get => _breedingStatusText;
            set => Set(ref _breedingStatusText, value, nameof(BreedingStatusText));
        }

        public virtual string TransponderNumberText
        {
            get => _transponderNumberText;
            set => Set(ref _transponderNumberText, value, nameof(TransponderNumberText));
        }

        /// <summary>
        /// Starts at today's date and is set to today again by InitializeAsync.
        /// </summary>
        public virtual DateTime EstrusDate
        {
            get => _estrusDate;
            set => Set(ref _estrusDate, value, nameof(EstrusDate));
        }

        /// <summary>
        /// Auto-property without change notification; the view shows EstrusCategoryText, which the
        /// picker and InitializeAsync write together with this value.
        /// </summary>
        public virtual InseminatorOrderingEstrusCategory? EstrusCategory { get; set; }

        public virtual string EstrusCategoryText
        {
            get => _estrusCategoryText;
            set => Set(ref _estrusCategoryText, value, nameof(EstrusCategoryText));
        }

        /// <summary>
        /// Never assigned in this class; whatever the manager leaves here is copied to
        /// MobileNumberText in InitializeAsync and checked by CanOrderAlderoInseminator.
        /// </summary>
        public virtual string MobileNumber { get; set; }

        public virtual string MobileNumberText
        {
            get => _mobileNumberText;
            set => Set(ref _mobileNumberText, value, nameof(MobileNumberText));
        }

        /// <summary>
        /// Assigned by the region picker and read after the manager's initialization; its
        /// PhoneNumber and IsExceptional decide whether ordering is allowed.
        /// </summary>
        public virtual IInseminatorServiceRegion InseminatorServiceRegion { get; set; }

        public virtual string InseminationServiceRegionText
        {
            get => _inseminationServiceRegionText;
            set => Set(ref _inseminationServiceRegionText, value, nameof(InseminationServiceRegionText));
        }

        /// <summary>
        /// Choices offered by the estrus-category and region pickers; this class itself never
        /// assigns these two lists.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<InseminatorOrderingEstrusCategory> InseminatorOrderingEstrusCategoryValues { get; set; }

        public virtual System.Collections.Generic.IEnumerable<IInseminatorServiceRegion> InseminatorServiceRegionValues { get; set; }

        public virtual string RecordIcon
        {
            get => _recordIcon;
        }

        public virtual string PlayIcon
        {
            get => _playIcon;
        }

        public virtual string InfoIcon
        {
            get => _infoIcon;
        }

        public virtual string StopIcon
        {
            get => _stopIcon;
        }

        /// <summary>
        /// Read-only for the view; the record, play and stop code write the backing field through
        /// Set.
        /// </summary>
        public virtual string EndRecordMessage
        {
            get => _endRecordMessage;
        }

        /// <summary>
        /// The backing field is readonly and never assigned, so this property keeps the float
        /// default.
        /// </summary>
        public virtual float RecordPlayProgress
        {
            get => _recordPlayProgress;
        }

        public virtual bool IsRecordingMessage
        {
            get => _isRecordingMessage;
        }

        public virtual bool IsPlayingMessage
        {
            get => _isPlayingMessage;
        }

        /// <summary>
        /// Set by the region picker from the chosen region; the view can bind to it to show the
        /// exceptional state.
        /// </summary>
        public virtual bool IsExceptionalInseminationServiceRegion
        {
            get => _isExceptionalInseminationServiceRegion;
            set
            {
                Set(ref _isExceptionalInseminationServiceRegion, value, nameof(IsExceptionalInseminationServiceRegion));
            }
        }

        public virtual string SelectedBullTypeText
        {
            get => _selectedBullTypeText;
            set => Set(ref _selectedBullTypeText, value, nameof(SelectedBullTypeText));
        }

        public virtual string BullName
        {
            get => _bullName;
            set => Set(ref _bullName, value, nameof(BullName));
        }

        public virtual string BullRaceCode
        {
            get => _bullRaceCode;
            set => Set(ref _bullRaceCode, value, nameof(BullRaceCode));
        }

        public virtual string BullEartagNumber
        {
            get => _bullEartagNumber;
            set => Set(ref _bullEartagNumber, value, nameof(BullEartagNumber));
        }

        public virtual string BullArticleName
        {
            get => _bullArticleName;
            set => Set(ref _bullArticleName, value, nameof(BullArticleName));
        }

        public virtual string SelectedSecondaryBullTypeText
        {
            get => _selectedSecondaryBullTypeText;
            set => Set(ref _selectedSecondaryBullTypeText, value, nameof(SelectedSecondaryBullTypeText));
        }

        public virtual string SecondaryBullEartagNumber
        {
            get => _secondaryBullEartagNumber;
            set => Set(ref _secondaryBullEartagNumber, value, nameof(SecondaryBullEartagNumber));
        }

        public virtual string SecondaryBullName
        {
            get => _secondaryBullName;
            set => Set(ref _secondaryBullName, value, nameof(SecondaryBullName));
        }

        public virtual string SecondaryBullRaceCode
        {
            get => _secondaryBullRaceCode;
            set => Set(ref _secondaryBullRaceCode, value, nameof(SecondaryBullRaceCode));
        }

        public virtual string SecondaryBullArticleName
        {
            get => _secondaryBullArticleName;
            set => Set(ref _secondaryBullArticleName, value, nameof(SecondaryBullArticleName));
        }

        /// <summary>
        /// Filled only by RecordingEnded after a recording stops; CanOrderAlderoInseminator
        /// requires it to be a valid string, so no order can be sent without a finished recording.
        /// </summary>
        public virtual string Base64EncodedVoiceMessage { get; set; }

        /// <summary>
        /// Written by the primary search message handler; CanSelectSecondaryBullType reads it, so
        /// the secondary bull can be chosen only after a primary article id exists.
        /// </summary>
        public virtual string BullArticleId { get => _bullArticleId; set => Set(ref _bullArticleId, value, nameof(BullArticleId)); }

        /// <summary>
        /// Auto-property without notification, written by the secondary search message handler.
        /// </summary>
        public virtual string SecondaryBullArticleId { get; set; }

        public virtual string RegistrationPointName
        {
            get => _registrationPointName;
            set => Set(ref _registrationPointName, value, nameof(RegistrationPointName));
        }

        /// <summary>
        /// Refreshed by the manager in GetViewModelsOfBullArticles just before it is read; null
        /// entries are skipped there.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<ILastBullArticleListItem> BullArticles { get; set; }

        /// <summary>
        /// Index of the chosen entry from the last-bull-articles picker; it marks the current entry
        /// when the picker is opened again and is read by the manager to apply the choice.
        /// </summary>
        public virtual int? SelectedBullArticleIndex { get; set; }

        public virtual int? SelectedSecondaryBullArticleIndex { get; set; }

        #endregion Properties

        #region Commands

        /// <summary>
        /// Commands are exposed as ICommand for binding; the concrete AsyncCommand fields stay
        /// private so only this class can run them or raise CanExecuteChanged.
        /// </summary>
        public virtual System.Windows.Input.ICommand SelectBullTypeCommand => _selectBullTypeCommand;

        public virtual System.Windows.Input.ICommand SelectSecondaryBullTypeCommand => _selectSecondaryBullTypeCommand;

        public virtual System.Windows.Input.ICommand SelectEstrusCategoryCommand => _selectEstrusCategoryCommand;

        public virtual System.Windows.Input.ICommand SelectInseminationServiceRegionCommand => _selectInseminationServiceRegionCommand;

        public virtual System.Windows.Input.ICommand OrderAlderoInseminatorCommand => _orderAlderoInseminatorCommand;

        public virtual System.Windows.Input.ICommand RecordMessageCommand => _recordMessageCommand;

        public virtual System.Windows.Input.ICommand PlayRecordedMessageCommand => _playRecordedMessageCommand;

        public virtual System.Windows.Input.ICommand InfoCommand => _infoCommand;

        public virtual System.Windows.Input.ICommand StopRecordPlayMessageCommand => _stopRecordPlayMessageCommand;

        #endregion Commands

        public virtual async Task InitializeAsync(params SytanexInseminatorOrderingNavParam[] param)
        {
            // A null array and a null first element both throw ArgumentNullException before the
            // try, so no alert is shown for them; only the first element is used.
            if (param?[0] == null) throw new ArgumentNullException(nameof(param));

            try
            {
                // IsBusy is set before any awaits and cleared in finally, on success and on every
                // error path.
                IsBusy = true;
                EstrusDate = DateTime.Today;
                // 0 is the empty entry in both bull-type action sheets, so the sheets open with
                // nothing chosen.
                _selectedBullType = _selectedSecondaryBullType = 0;
                // The returned path is the target of recording and playback; the callback given
                // with it routes the audio service's notifications through the same stop command
                // the user's Stop button runs.
                string fileName = await _audioStorageService.CreateAudioFileAsync("Recorded", "AudRecorded.wav");
                _inseminatorOrderingAudioService.Initialize(
                    fileName,
                    () => _stopRecordPlayMessageCommand.RunAsync(null));

                // These fields are written directly without notification; RaiseAllPropertyChanged
                // below publishes them together with the values the manager sets.
                _earTagNumber = param[0].EarTagNumber;
                _name = param[0].Name;
                _breedingStatusText = param[0].BreedingStatusText;
                _transponderNumberText = param[0].TransponderNumber?.ToString() ?? string.Empty;
                _estrusCategoryText = LocalizationUtil.GetEstrusCategoryText(InseminatorOrderingEstrusCategory.Normal);

                // A wait dialog is hidden before a new one is shown; the same order is repeated in
                // the other handlers.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                // The region, estrus category and mobile number read on the next lines come from
                // this instance after this call, so the manager must set them during it to appear
                // on the screen.
                await _manager.InitializeAsync(this);

                _dialog.HideWaitDialog();

                _inseminationServiceRegionText = InseminatorServiceRegion?.Region ?? string.Empty;
                // The text falls back to Normal when the manager left EstrusCategory null, while
                // EstrusCategory itself stays null; ordering then remains disabled until the user
                // picks a category.
                _estrusCategoryText = LocalizationUtil.GetEstrusCategoryText(EstrusCategory ?? InseminatorOrderingEstrusCategory.Normal);
                _mobileNumberText = MobileNumber;

                // Needed because the backing fields were set without notification; the three
                // commands are re-checked because the recorder and the manager's values have
                // changed since they were built.
                RaiseAllPropertyChanged();
                _playRecordedMessageCommand?.RaiseCanExecuteChanged();
                _recordMessageCommand?.RaiseCanExecuteChanged();
                _orderAlderoInseminatorCommand?.RaiseCanExecuteChanged();

                // An order can only be placed with a mobile number (see
                // CanOrderAlderoInseminator). The user is warned here, but the screen stays
                // open.
                if (string.IsNullOrEmpty(_mobileNumberText))
                {
                    await _dialog.ShowAlertDialogAsync(
                        Localized.msgAlertMobileNumberMissing,
                        Localized.titleSytanexInseminatorOrdering);
                }
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
                return;
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region dispose

        /// <summary>
        /// Suppresses finalization after unsubscribing; the flag change makes a second call
        /// harmless.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(_isDisposing);
            GC.SuppressFinalize(this);
            _isDisposing = false;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribes this instance from each message type that the constructor
                // subscribed to.
                _messageHub.Unsubscribe<InseminatorOrderingSuccessful>(this);
                _messageHub.Unsubscribe<SearchedSelectedBullArticleMessage>(this);
                _messageHub.Unsubscribe<SearchedSelectedSecondaryBullArticleMessage>(this);
            }
        }
        #endregion dispose

        #region Commands

        #region OrderAlderoInseminators

        /// <summary>
        /// Every condition must hold; for example, a region with a phone number that is not
        /// exceptional, a chosen category and a mobile number still return false until a recording
        /// has been converted to Base64.
        /// </summary>
        protected virtual bool CanOrderAlderoInseminator(object arg)
        {
            if (InseminatorServiceRegion == null) return false;
            if (!InseminatorServiceRegion.PhoneNumber.IsValidString()) return false;
            if (InseminatorServiceRegion.IsExceptional) return false;
            if (!EstrusCategory.HasValue) return false;
            if (!MobileNumber.IsValidString()) return false;
            if (!Base64EncodedVoiceMessage.IsValidString()) return false;

            return true;
        }

        protected virtual async Task OnOrderAlderoInseminatorAsync(object arg)
        {
            // Returns at once while any busy operation is running, so a double tap does not submit
            // the order twice.
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.waitMsgOrderingInseminator);

                // The order is sent first; if it throws, the estrus registration below is never
                // attempted and the screen stays open.
                await OnAccessingWebserviceAsync(() => _manager.SubmitInseminatorOrderingAsync(this));

                // The second wait message is shown without hiding the first, replacing the text
                // while the estrus registration runs.
                _dialog.ShowWaitDialog(Localized.waitMsgRegisteringEstrus);

                await OnAccessingWebserviceAsync(() => _manager.SubmitEstrusRegistrationAsync(this));

                _dialog.HideWaitDialog();
                // Only after both calls succeed is the success alert shown and the page left; the
                // alert is awaited so navigation waits until the user dismisses it.
                await _dialog.ShowAlertDialogAsync(Localized.msgInseminationOrderingSuccessful, Localized.titleSytanexInseminatorOrdering);
                await _navigator.GoBackAsync();
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.titleSytanexInseminatorOrdering);
                return;
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.titleSytanexInseminatorOrdering);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion OrderAlderoInseminators

        #region SelectInseminationServiceRegion

        /// <summary>
        /// Always true, so region selection is never disabled.
        /// </summary>
        protected virtual bool CanSelectInseminationServiceRegion(object arg)
        {
            return true;
        }

        protected virtual async Task OnSelectInseminationServiceRegionAsync(object arg)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                // Maps the offered regions into picker items, with the current region passed as
                // the selection; an empty list is used if the conversion returns null.
                var viewModels = InseminatorServiceRegionValues.ToSimpleSelectableItemViewModels(InseminatorServiceRegion) ?? new System.Collections.Generic.List<Taldara.Components.XamarinForms.ListPicker.SimpleSelectableItemViewModel>();

                _dialog.HideWaitDialog();

                // The continuation runs only when the picker task completed normally. It runs on
                // the UI context and its inner task is awaited, so exceptions thrown inside the
                // continuation are caught by the catch blocks here.
                await _singlePickerNavigationHandler.LetUserPickSingleAsync(viewModels, Localized.titleInseminationServiceRegionSelection)
                .ContinueWith(async t =>
                {
                    // If the picker task faults or is canceled, OnlyOnRanToCompletion skips this
                    // continuation and awaiting the unwrapped task throws, which lands in the
                    // general catch below.
                    if (!t.IsCompleted) return;
                    var entryValues = await t;

                    // Anything that is not a picker item, including null on cancel, is treated as
                    // clearing the region.
                    var selected = entryValues as Taldara.Components.XamarinForms.ListPicker.SimpleSelectableItemViewModel;

                    if (selected != null)
                    {
                        _inseminationServiceRegionText = selected.MainText;
                        // The picked item is matched back to a region by Key against IndexValue;
                        // no match throws, which the general catch turns into the unknown-error
                        // alert.
                        InseminatorServiceRegion = InseminatorServiceRegionValues.FirstOrDefault(x => x.Key == selected.IndexValue) ?? throw new InvalidOperationException("InseminatorServiceRegion can not be found.");
                        // The region is exceptional whenever this flag is set, and an exceptional
                        // region blocks ordering in CanOrderAlderoInseminator.
                        IsExceptionalInseminationServiceRegion = InseminatorServiceRegion.IsExceptional;
                    }
                    else
                    {
                        _inseminationServiceRegionText = String.Empty;
                        InseminatorServiceRegion = null;
                        IsExceptionalInseminationServiceRegion = false;
                    }

                    // Only the text property is raised because the region setter does not notify;
                    // the order command is re-checked because region and its exceptional flag feed
                    // CanOrderAlderoInseminator.
                    RaisePropertyChanged(nameof(InseminationServiceRegionText));
                    _orderAlderoInseminatorCommand?.RaiseCanExecuteChanged();
                },
                System.Threading.CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
            }
        }

        #endregion SelectInseminationServiceRegion

        #region SelectEstrusCategory

        /// <summary>
        /// Always true, so the category picker is never disabled.
        /// </summary>
        protected virtual bool CanSelectEstrusCategory(object arg)
        {
            return true;
        }

        /// <summary>
        /// No try block here: an exception from building the items or from the picker propagates to
        /// the command that ran this method.
        /// </summary>
        protected virtual async Task OnSelectEstrusCategoryAsync(object arg)
        {
            var viewModels = InseminatorOrderingEstrusCategoryValues.ToSimpleSelectableItemViewModels(EstrusCategory);

            await _navigator.LetUserPickSingleAsync(VALMELIN.Navigation.PageNames.ListPicker, viewModels,
                new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                Localized.titleEstrusCategorySelection,
                null,
                selected =>
                {
                    if (selected != null)
                    {
                        // IndexValue carries the enum's numeric value, so the item built from a
                        // category casts straight back to it.
                        EstrusCategory = (InseminatorOrderingEstrusCategory?)selected.IndexValue;
                        _estrusCategoryText = selected.MainText;
                    }
                    else
                    {
                        // A cancelled pick clears both the category and its text, which also
                        // disables ordering.
                        EstrusCategory = null;
                        _estrusCategoryText = string.Empty;
                    }

                    RaisePropertyChanged(nameof(EstrusCategoryText));
                    _orderAlderoInseminatorCommand?.RaiseCanExecuteChanged();
                });
        }

        #endregion SelectEstrusCategory

        #region Info

        protected virtual bool CanInfo(object arg)
        {
            return true;
        }

        /// <summary>
        /// Shows the injected info page as a popup on the main page's navigation stack, without
        /// animation.
        /// </summary>
        protected virtual Task OnInfoAsync(object arg)
        {
            return NavigationExtension.PushPopupAsync(Application.Current.MainPage.Navigation, (Rg.Plugins.Popup.Pages.PopupPage)_recordingInfoPage, false);
        }

        #endregion Info

        #region PlayRecordedMessage

        /// <summary>
        /// Playback needs an initialized recorder and is blocked while recording or already
        /// playing; it does not check that a recording has been made.
        /// </summary>
        protected virtual bool CanPlayRecordedMessage(object arg)
        {
            if (!_inseminatorOrderingAudioService.IsRecorderInitialized) return false;

            if (_isRecordingMessage) return false;

            if (_isPlayingMessage) return false;

            return true;
        }

        protected virtual async Task OnPlayRecordedMessage(object arg)
        {
            try
            {
                var audioFilePath = _inseminatorOrderingAudioService.AudioFilePath;

                // Playback starts only when not already playing and the audio service reports a
                // file path.
                if (!_isPlayingMessage && !string.IsNullOrEmpty(audioFilePath))
                {
                    _inseminatorOrderingAudioService.PlayAudio();
                }

                // The playing flag is set after the play call; it is cleared only by OnStopAsync
                // through PlayingRecordEnded.
                Set(ref _isPlayingMessage, true, nameof(IsPlayingMessage));

                // The record command is re-checked because CanRecordMessage returns false while
                // playing.
                _recordMessageCommand?.RaiseCanExecuteChanged();
                _orderAlderoInseminatorCommand?.RaiseCanExecuteChanged();
                Set(ref _endRecordMessage, _isPlayingMessage ? Localized.lblPlayingMessage : string.Empty, nameof(EndRecordMessage));
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
            }
        }

        #endregion PlayRecordedMessage

        #region RecordMessage

        /// <summary>
        /// Same rule as CanPlayRecordedMessage: recorder ready and neither recording nor playing.
        /// </summary>
        protected virtual bool CanRecordMessage(object arg)
        {
            if (!_inseminatorOrderingAudioService.IsRecorderInitialized) return false;

            if (_isRecordingMessage) return false;

            if (_isPlayingMessage) return false;

            return true;
        }

        protected virtual async Task OnRecordMessageAsync(object arg)
        {
            try
            {
                if (!_isRecordingMessage)
                {
                    // The callback given to the audio service stops the recording on the main
                    // thread, through the same stop command the user's Stop button runs.
                    await _inseminatorOrderingAudioService.StartRecordingAsync(() =>
                    {
                        // Because the flag is set only after StartRecordingAsync returns, a
                        // callback fired before that point, or after the user already stopped,
                        // does nothing.
                        if (_isRecordingMessage)
                        {
                            DeviceServices.InvokeOnMainThread(async () =>
                            {
                                await _stopRecordPlayMessageCommand.RunAsync(null);
                            });
                        }
                    });
                    Set(ref _isRecordingMessage, true, nameof(IsRecordingMessage));
                    Set(ref _endRecordMessage, Localized.lblRecordingMessage, nameof(EndRecordMessage));
                }

                // Play and order are re-checked because both depend on the recording state, and a
                // new recording replaces the previous message only when it ends.
                _playRecordedMessageCommand?.RaiseCanExecuteChanged();
                _orderAlderoInseminatorCommand?.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
            }
        }

        #endregion RecordMessage

        #region Stop

        /// <summary>
        /// Always true; OnStopAsync itself decides whether anything is running.
        /// </summary>
        protected virtual bool CanStop(object arg)
        {
            return true;
        }

        protected virtual async Task OnStopAsync(object arg)
        {
            try
            {
                // Nothing happens unless the recorder is initialized; recording and playing are
                // checked independently, so both would be stopped if both flags were set.
                if (_inseminatorOrderingAudioService.IsRecorderInitialized == true)
                {
                    // i.e. Stop recording
                    if (_isRecordingMessage)
                    {
                        // Recording is stopped before RecordingEnded reads the file, so the Base64
                        // conversion sees the finished recording.
                        await _inseminatorOrderingAudioService.StopRecordingAsync();
                        await RecordingEnded(this, null);
                    }

                    // i.e. Stop playing
                    if (_isPlayingMessage)
                    {
                        _inseminatorOrderingAudioService.PauseAudio();
                        PlayingRecordEnded(this, null);
                    }

                    // All three commands are re-checked because the flags cleared above gate
                    // recording and playing, and a new Base64 message can enable ordering.
                    _recordMessageCommand?.RaiseCanExecuteChanged();
                    _playRecordedMessageCommand?.RaiseCanExecuteChanged();
                    _orderAlderoInseminatorCommand?.RaiseCanExecuteChanged();
                }
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
            }
        }

        protected virtual async Task RecordingEnded(object sender, EventArgs e)
        {
            // Replaces any earlier voice message with the file's current content; this is what
            // satisfies the Base64 condition in CanOrderAlderoInseminator.
            Base64EncodedVoiceMessage = await _audioStorageService.ConvertAudioFileToBase64Async(_inseminatorOrderingAudioService.AudioFilePath);

            // N0 rounds to whole numbers with group separators; for a numeric duration of 12.6 the
            // status reads "<label> : 13".
            var message = string.Format("{0} : {1:N0}", Localized.lblRecordLengthInSec, _inseminatorOrderingAudioService.RecordDuration);

            Set(ref _endRecordMessage, message, nameof(EndRecordMessage));

            // The recording flag is cleared last, after the conversion finishes, so record and
            // play stay blocked until the Base64 message is ready.
            Set(ref _isRecordingMessage, false, nameof(IsRecordingMessage));
        }

        protected virtual void PlayingRecordEnded(object sender, EventArgs e)
        {
            // Shows the same length text as RecordingEnded after playback stops, then clears the
            // playing flag.
            var message = string.Format("{0} : {1:N0}", Localized.lblRecordLengthInSec, _inseminatorOrderingAudioService.RecordDuration);

            Set(ref _endRecordMessage, message, nameof(EndRecordMessage));

            Set(ref _isPlayingMessage, false, nameof(IsPlayingMessage));
        }

        /// <summary>
        /// The ordered bulls (this view model is the ISelectedBullArticle) are cached under a wait
        /// dialog, for the last bull articles of "Bull selection type 01".
        /// </summary>
        protected virtual async Task OnInseminationOrderingSuccessfulAsync(InseminatorOrderingSuccessful arg)
        {
            // A null message throws before the try, so it is not turned into an alert.
            if (arg == null) throw new ArgumentNullException(nameof(arg));

            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.waitMsgCachingSelectedBullArticle);
                // The wait dialog covers the caching call; failures only show an alert, and the
                // order that triggered the message is not affected.
                await _manager.CacheSelectedBullArticleAsync(this);

                _dialog.HideWaitDialog();
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
            }
        }

        #endregion Stop

        #region BullType

        /// <summary>
        /// Always true, so the primary bull type can always be changed.
        /// </summary>
        protected virtual bool CanSelectBullType(object arg)
        {
            return true;
        }

        protected virtual async Task OnSelectBullTypeAsync(object arg)
        {
            try
            {
                _dialog.HideWaitDialog();

                // Keys are the labels shown and values the choices; 0 with an empty label stands
                // for "no bull type".
                var pairs = new System.Collections.Generic.Dictionary<string, int>()
                {
                    { string.Empty, 0 },
                    { Localized.lblBullSelectionType01, 1 },
                    { Localized.lblBullSelectionType02, 2 }
                };

                // The callback is async and has its own try block, because exceptions inside it do
                // not reach the outer catch once ShowEnumActionSheet has returned.
                _dialog.ShowEnumActionSheet(pairs, VALMELIN.Localizations.Localized.btnCancel, async i =>
                {
                    try
                    {
                    _selectedBullType = i;
                    // Finds the label for the chosen value; for a value not in the table the
                    // default pair has a null key, so the text becomes empty.
                    SelectedBullTypeText = pairs.LastOrDefault(x => x.Value == i).Key ?? string.Empty;

                    switch (i)
                    {
                        case 1:
                            _dialog.HideWaitDialog();
                            _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                            // Refreshes the last bull articles through the manager and marks the
                            // entry matching SelectedBullArticleIndex.
                            var viewModels1 = await GetViewModelsOfBullArticles(SelectedBullArticleIndex);

                            _dialog.HideWaitDialog();

                            await _navigator.LetUserPickSingleAsync("Page-ListPicker", viewModels1,
                                new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                                Localized.titleLastFiveSelectedBullArticles,
                                null,
                                async selected =>
                                {
                                    // A pick stores its index and lets the manager apply that
                                    // article; a cancel clears the primary bull type, and in both
                                    // cases the secondary selection is reset.
                                    if (selected != null)
                                    {
                                        SelectedBullArticleIndex = selected.IndexValue;
                                        await _manager.SetLastBullArticleSelectedByIndexAsync(this);
                                    }
                                    else
                                    {
                                        ResetBullTypeSelection();
                                    }

                                    ResetSecondaryBullTypeSelection();
                                });
                            break;

                        case 2:
                            // Opens the search page with 0 as its parameter; the chosen article
                            // arrives later through SearchedSelectedBullArticleMessage, not here.
                            await _modalNavigation.PushModalAsync("Page-SearchBullArticle", new SearchBullArticleNavParam(0));
                            break;

                        default:
                            // The empty choice clears the primary bull and therefore also the
                            // secondary one.
                            ResetBullTypeSelection();
                            ResetSecondaryBullTypeSelection();
                            break;
                    }

                    // Re-checks the secondary command, whose availability depends on
                    // BullArticleId.
                    _selectSecondaryBullTypeCommand?.RaiseCanExecuteChanged();
                    }
                    catch (DomainException ex)
                    {
                        _dialog.HideWaitDialog();
                        await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
                    }
                    catch (Exception)
                    {
                        _dialog.HideWaitDialog();
                        await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
                    }
                },
                _selectedBullType);
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
            }
        }

        /// <summary>
        /// Runs when the search page reports a primary bull; the bull type itself stays at the
        /// value chosen in the action sheet.
        /// </summary>
        protected virtual async Task OnSearchedSelectedBullArticleAsync(SearchedSelectedBullArticleMessage arg)
        {
            // A null message throws before the try and is not turned into an alert.
            if (arg == null) throw new ArgumentNullException(nameof(arg));

            try
            {
                var selectedBullArticle = arg.SelectedBullArticle;
                BullArticleId = selectedBullArticle.BullArticleId;
                BullArticleName = selectedBullArticle.BullArticleName;
                BullEartagNumber = selectedBullArticle.BullEartagNumber;
                BullName = selectedBullArticle.BullName;
                BullRaceCode = selectedBullArticle.BullRaceCode;
                // A new primary bull invalidates any earlier secondary choice, so it is reset
                // before the secondary command is re-checked.
                ResetSecondaryBullTypeSelection();
                _selectSecondaryBullTypeCommand?.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
            }
        }

        #endregion BullType

        #region SecondaryBullType

        /// <summary>
        /// True only once a primary bull article id is set.
        /// </summary>
        protected virtual bool CanSelectSecondaryBullType(object arg)
        {
            return BullArticleId.IsValidString() || BullArticleId.IsValidString();
        }

        /// <summary>
        /// Same flow as OnSelectBullTypeAsync, but it works on the secondary index and fields and
        /// passes 1 to the search page.
        /// </summary>
        protected virtual async Task OnSelectSecondaryBullTypeAsync(object arg)
        {
            try
            {
                _dialog.HideWaitDialog();

                var pairs = new System.Collections.Generic.Dictionary<string, int>()
                {
                    { string.Empty, 0 },
                    { Localized.lblBullSelectionType01, 1 },
                    { Localized.lblBullSelectionType02, 2 }
                };

                // The callback has its own try block, as in OnSelectBullTypeAsync, since its
                // exceptions cannot reach the outer catch.
                _dialog.ShowEnumActionSheet(pairs, VALMELIN.Localizations.Localized.btnCancel, async i =>
                {
                    try
                    {
                    _selectedSecondaryBullType = i;
                    SelectedSecondaryBullTypeText = pairs.LastOrDefault(x => x.Value == i).Key ?? string.Empty;

                    switch (i)
                    {
                        case 1:
                            _dialog.HideWaitDialog();
                            _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                            // Uses the secondary index so the picker marks the secondary bull
                            // chosen before.
                            var viewModels2 = await GetViewModelsOfBullArticles(SelectedSecondaryBullArticleIndex);

                            _dialog.HideWaitDialog();

                            await _navigator.LetUserPickSingleAsync("Page-ListPicker", viewModels2,
                                new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                                Localized.titleLastFiveSelectedBullArticles,
                                null,
                                async selected =>
                                {
                                    // A cancel resets only the secondary selection; the primary
                                    // bull is never touched here.
                                    if (selected != null)
                                    {
                                        SelectedSecondaryBullArticleIndex = selected.IndexValue;
                                        await _manager.SetSecondaryLastBullArticleSelectedByIndexAsync(this);
                                    }
                                    else
                                    {
                                        ResetSecondaryBullTypeSelection();
                                    }
                                });
                            break;

                        case 2:
                            // The search result returns through
                            // SearchedSelectedSecondaryBullArticleMessage to
                            // OnSearchedSelectedSecondaryBullArticleAsync.
                            await _modalNavigation.PushModalAsync("Page-SearchBullArticle", new SearchBullArticleNavParam(1));
                            break;

                        default:
                            ResetSecondaryBullTypeSelection();
                            break;
                    }
                    }
                    catch (DomainException ex)
                    {
                        _dialog.HideWaitDialog();
                        await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
                    }
                    catch (Exception)
                    {
                        _dialog.HideWaitDialog();
                        await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
                    }
                },
                _selectedSecondaryBullType);
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
            }
        }

        /// <summary>
        /// Copies the secondary fields from the message's article; SecondaryBullArticleId has no
        /// change notification, unlike the other four properties.
        /// </summary>
        protected virtual async Task OnSearchedSelectedSecondaryBullArticleAsync(SearchedSelectedSecondaryBullArticleMessage arg)
        {
            // A null message throws before the try and is not turned into an alert.
            if (arg == null) throw new ArgumentNullException(nameof(arg));

            try
            {
                var selectedBullArticle = arg.SearchedSelectedBullArticle;
                SecondaryBullArticleId = selectedBullArticle.SecondaryBullArticleId;
                SecondaryBullArticleName = selectedBullArticle.SecondaryBullArticleName;
                SecondaryBullEartagNumber = selectedBullArticle.SecondaryBullEartagNumber;
                SecondaryBullName = selectedBullArticle.SecondaryBullName;
                SecondaryBullRaceCode = selectedBullArticle.SecondaryBullRaceCode;
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSytanexInseminatorOrdering);
            }
        }

        /// <summary>
        /// Used after a new primary choice, a cancel or the empty entry: clears the sheet value and
        /// label, then asks the manager to put the secondary article back to its default through
        /// this instance.
        /// </summary>
        private void ResetSecondaryBullTypeSelection()
        {
            _selectedSecondaryBullType = 0;
            SelectedSecondaryBullTypeText = string.Empty;
            _manager.ResetSecondaryBullArticleSelectedToDefault(this);
        }

        #endregion SecondaryBullType

        #region Select last five bull article because Artikelnummer

        /// <summary>
        /// Asks the manager to refill BullArticles, then builds picker items; if BullArticles is
        /// still null, Where throws and the calling sheet's catch shows the generic alert.
        /// </summary>
        private async Task<System.Collections.Generic.IEnumerable<Taldara.Components.XamarinForms.ListPicker.SimpleSelectableItemViewModel>> GetViewModelsOfBullArticles(int? selectedIndex)
        {
            await _manager.SetLastBullArticlesAsync(this);

            // Each item shows "BullName, ArticleName" with the ear tag as detail; for example with
            // selectedIndex 2 and items of Index 1 and 2, only the second is marked selected.
            return BullArticles
                .Where(item => item != null)
                .Select(item =>
                        new Taldara.Components.XamarinForms.ListPicker.SimpleSelectableItemViewModel()
                        {
                            MainText = $"{item.BullName}, {item.ArticleName}",
                            DetailText = $"{item.BullEartagnumber ?? ""}",
                            IndexValue = item.Index,
                            IsSelected = selectedIndex == item.Index
                        }
                    ).ToList();
        }

        #endregion Select last five bull article because Artikelnummer

        /// <summary>
        /// Clears the primary sheet value and label and asks the manager to reset the primary bull
        /// article through this instance; the secondary selection is reset separately by the
        /// callers.
        /// </summary>
        private void ResetBullTypeSelection()
        {
            _selectedBullType = 0;
            SelectedBullTypeText = string.Empty;
            _manager.ResetBullArticleSelectedToDefault(this);
        }

        #endregion Commands
    }
}
