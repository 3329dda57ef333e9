/*
 * Runs a birth notification form: it keeps per-field validity flags in step with property changes,
 * lets the user choose how the father is entered, loads candidate fathers, mothers and ear tags
 * from domain services into pickers, and submits the notification. The constructor routes every
 * PropertyChanged to ValidateInputs and subscribes to race messages, and InitializeAsync is then
 * expected to set the default entry method, load the breeding organization selection and derive
 * the home farm. The selected father entry method is the shared state most members read: setting
 * it clears the father fields and toggles scan and date permissions, and it decides which list
 * GetFathersAsync loads, which picker opens and how ValidateFatherEarTagNumber judges the father.
 * A new birth date or a new mother resets the method to manual input. Submission checks that
 * breeding organization and home farm agree, hands off to the base class, then persists the race
 * and organization selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Extensions;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Utilities;
using DrateRio.Enumerations.UsedForDatabase;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Enums;
using VALMELIN.Utilities;
using Xamarin.Essentials.Interfaces;
using ValmelinLocalized = VALMELIN.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Adds father entry methods, breeding organization handling and a home farm default to the
    /// inherited birth notification logic; the inherited validity flags are set in ValidateInputs
    /// and combined in CanSubmitNotification.
    /// </summary>
    public class ScBirthNotificationViewModel : BirthNotificationViewModelBase, IInitializableAsync
    {
        private readonly INavigationExt _navigator;

        private readonly ICollectionSorter _sorter;

        private readonly IDialog _dialog;
        private readonly IMessageHub _messageHub;

        /// <summary>
        /// Race selection taken from the selection models, so incoming race messages can update it
        /// and a successful submission can persist it.
        /// </summary>
        private readonly IRaceSelection _cachedRaceSelection;

        private readonly IMotherEarTagListRequest _motherEarTagListRequest;
        private readonly IEartagNumberListRequest _eartagNumberListRequest;
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IBirthNotificationManager _birthNotificationManager;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

        private readonly IAppContext _appContext;

        /// <summary>
        /// Breeding organization selection: initialized in InitializeAsync, asked for membership
        /// when the home farm is derived, checked before submission and persisted afterwards.
        /// </summary>
        private readonly IBreedingOrganizationSelection _breedingOrganizationSelectionInternal;
        
        /// <summary>
        /// Backing field for SendNotificationCommand, created on first access; until then every
        /// ?.RaiseCanExecuteChanged call in this class does nothing.
        /// </summary>
        private AsyncCommand _submitIxnoVanBirthNotificationCommand;

        /// <summary>
        /// Makes Dispose remove the race message subscription only once, even when Dispose runs
        /// repeatedly.
        /// </summary>
        private bool _disposeMessage = true;

        /// <summary>
        /// Stores the services, attaches validation and race handling, then sets the starting
        /// dates. Because the PropertyChanged handler is attached before OnCreate runs, the birth
        /// date assigned there already passes through ValidateInputs, and its setter also clears
        /// the mother and sets the father entry method to manual input.
        /// </summary>
        public ScBirthNotificationViewModel(
            ITVDBarcode valmelinBarcode,
            BirthNotificationSelectionModels selectionModels,
            IBirthNotificationSubmission birthNotificationSubmission,
            INavigationExt navigator,
            IDialog dialog,
            IMessageHub messageHub,
            IDomainTaskHandler domainTaskHandler,
            ICollectionSorter sorter,
            IMotherEarTagListRequest motherEarTagListRequest,
            IEartagNumberListRequest eartagNumberListRequest,
            IBirthNotificationManager birthNotificationManager,
            ISinglePickerNavigationHandler singlePickerNavigationHandler,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            IAppContext appContext,
            IManufacturerKeyProvider manufacturerKeyProvider,
            IAppInfo appInfo,
            IDeviceInfo deviceInfo)
            : base(valmelinBarcode, selectionModels, appContext, manufacturerKeyProvider, appInfo, deviceInfo,
                birthNotificationSubmission, singlePickerNavigationHandler)
        {
            // services
            _navigator = navigator;
            _sorter = sorter;
            _dialog = dialog;
            _messageHub = messageHub;
            _domainTaskHandler = domainTaskHandler;
            _motherEarTagListRequest = motherEarTagListRequest;
            _eartagNumberListRequest = eartagNumberListRequest;
            _birthNotificationManager = birthNotificationManager;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _appContext = appContext;

            // selection models
            _cachedRaceSelection = selectionModels.RaceSelection;
            _breedingOrganizationSelectionInternal = selectionModels.BreedingOrganizationSelection;

            // event subscriptions
            PropertyChanged += (sender, args) => ValidateInputs(selectionModels, args.PropertyName);
            // Race picks arrive as hub messages rather than through a direct callback; Dispose
            // removes this subscription.
            _messageHub.Subscribe<SelectedRaceMessage>(OnSelectedRaceAsync);

            OnCreate();
        }

        /// <summary>
        /// Maps a changed property name to the one flag it affects. Race, race color and gender
        /// flags are read from the selection models rather than from the displayed text. A name
        /// that matches no check still refreshes the submit command at the end.
        /// </summary>
        protected virtual void ValidateInputs(BirthNotificationSelectionModels selectionModels, string propertyName)
        {
            if (propertyName == nameof(EarTagNumber))
            {
                IsValidEarTagNumber = EarTagNumber.IsValidString();
            }

            if (propertyName == nameof(BirthDate))
            {
                // DateTime.Today is midnight, so a date later today that carries a time part
                // fails; the default set in OnCreate is exactly today and passes, and any later
                // day fails.
                IsValidBirthDate = BirthDate <= DateTime.Today;
            }

            if (propertyName == nameof(RaceText))
            {
                IsValidRace = selectionModels.RaceSelection.IsValidRace;
            }

            if (propertyName == nameof(RaceColorText))
            {
                IsValidRaceColor = selectionModels.RaceSelection.IsValidRaceColor;
            }

            if (propertyName == nameof(GenderText))
            {
                IsValidGender = selectionModels.GenderSelection.IsValidGender;
            }

            if (propertyName == nameof(MotherEarTagNumber))
            {
                IsValidMotherEarTagNumber = MotherEarTagNumber.IsValidString();
            }

            // Reached for every property change, so the submit command's enabled state follows
            // each field edit.
            _submitIxnoVanBirthNotificationCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Applies a race chosen elsewhere and then refreshes the race and color labels, the race
        /// flag and the submit command. A null message is ignored.
        /// </summary>
        protected virtual async Task OnSelectedRaceAsync(SelectedRaceMessage arg)
        {
            if (arg == null)
            {
                return;
            }

            // The message index is cast straight to CattleRace, so the sender's numbering must
            // match that enum.
            _cachedRaceSelection.RequestSelection((CattleRace)arg.SelectedIndex, arg.SelectedName);
            RaisePropertyChanged(nameof(RaceText));
            RaisePropertyChanged(nameof(RaceColorText));

            IsValidRace = _cachedRaceSelection.IsValidRace;
            _submitIxnoVanBirthNotificationCommand?.RaiseCanExecuteChanged();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Assigning BirthDate here runs its setter, which also clears the mother and resets the
        /// father entry method, so every father field starts cleared.
        /// </summary>
        private void OnCreate()
        {
            InseminationDate = null;
            BirthDate = DateTime.Today;
        }

        /// <summary>
        /// Built once and cached; its CanExecute is CanSubmitNotification, which is re-evaluated
        /// whenever RaiseCanExecuteChanged is called on it.
        /// </summary>
        public override ICommand SendNotificationCommand =>
            _submitIxnoVanBirthNotificationCommand ??
            (_submitIxnoVanBirthNotificationCommand =
                new AsyncCommand(SubmitNotificationAsync, CanSubmitNotification));

        /// <summary>
        /// Set only by the SelectedEntryMethod setter; it is false only for
        /// FatherValidatedByAldeRo.
        /// </summary>
        private bool _allowInseminationDateEntry;
        public virtual bool AllowInseminationDateEntry { get => _allowInseminationDateEntry;
            set => Set(ref _allowInseminationDateEntry, value); }

        private DateTime _birthDate;
        /// <summary>
        /// Both the mother list and the AldeRo father request take the birth date, so a new date
        /// drops the chosen mother and father. An unchanged value returns early, so rebinding the
        /// same date keeps them.
        /// </summary>
        public override DateTime BirthDate
        {
            get => _birthDate;
            set
            {
                if (value == _birthDate) { return; }

                _birthDate = value;
                RaisePropertyChanged(nameof(BirthDate));

                // Clearing the mother raises its own change notification, and resetting the entry
                // method clears all father fields.
                MotherEarTagNumber = null;
                SelectedEntryMethod = FatherEntryMethod.ManualInput;
            }
        }

        /// <summary>
        /// True only while the entry method is manual input.
        /// </summary>
        private bool _canScanFatherEarTagNumber;
        public virtual bool CanScanFatherEarTagNumber { get => _canScanFatherEarTagNumber;
            set => Set(ref _canScanFatherEarTagNumber, value); }

        /// <summary>
        /// Filled from a bull picked in SingleSelectAsync and reset to empty on every entry method
        /// change.
        /// </summary>
        private string _swissGenZoFatherName;
        public virtual string SwissGenZoFatherName
        {
            get => _swissGenZoFatherName;
            set => Set(ref _swissGenZoFatherName, value);
        }

        private string _swissGenZoFatherBreedCode;
        public virtual string SwissGenZoFatherBreedCode
        {
            get => _swissGenZoFatherBreedCode;
            set => Set(ref _swissGenZoFatherBreedCode, value);
        }

        /// <summary>
        /// Display text only; the date value used for the notification is InseminationDate, which
        /// SingleSelectAsync sets alongside it.
        /// </summary>
        private string _swissGenZoFatherInseminationDate;
        public virtual string SwissGenZoFatherInseminationDate
        {
            get => _swissGenZoFatherInseminationDate;
            set => Set(ref _swissGenZoFatherInseminationDate, value);
        }

        /// <summary>
        /// Localized label of the selected method, written by the SelectedEntryMethod setter.
        /// </summary>
        private string _fatherEntryMethod;
        public virtual string FatherEntryMethodText
        {
            get => _fatherEntryMethod;
            set => Set(ref _fatherEntryMethod, value);
        }


        /// <summary>
        /// Mirrors BullSelectionIsSelected for the current method: true for the list-based methods,
        /// false for manual input and unknown sire.
        /// </summary>
        private bool _isBullSelectionMethodSelected;
        public virtual bool IsBullSelectionMethodSelected
        {
            get => _isBullSelectionMethodSelected;
            set => Set(ref _isBullSelectionMethodSelected, value);
        }

        private FatherEntryMethod _selectedEntryMethod;
        /// <summary>
        /// The setter has no equality check, so choosing the same method again still wipes the
        /// father data. Undefined enum values already throw in BullSelectionIsSelected, before any
        /// field is cleared. For other values the father fields are cleared before the permissions
        /// change, so a bull picked under the previous method is never sent with the new one.
        /// </summary>
        protected virtual FatherEntryMethod SelectedEntryMethod
        {
            get => _selectedEntryMethod;
            set
            {
                _selectedEntryMethod = value;
                FatherEntryMethodText = value.GetFatherEntryMethodText();

                IsBullSelectionMethodSelected = BullSelectionIsSelected(value);

                // Reset current father fields to avoid not-matching data entries to be sent.
                FatherEarTagNumber = null;
                InseminationDate = null;
                SwissGenZoFatherName = string.Empty;
                SwissGenZoFatherBreedCode = string.Empty;
                SwissGenZoFatherInseminationDate = string.Empty;

                // Example: ManualInput enables both scanning and date entry; SireUnknown keeps
                // date entry but disables scanning; FatherValidatedByAldeRo disables both, so its
                // insemination date can only come from the picked bull.
                switch (value)
                {
                    case FatherEntryMethod.ManualInput:
                        AllowInseminationDateEntry = true;
                        CanScanFatherEarTagNumber = true;
                        break;
                    case FatherEntryMethod.SireUnknown:
                        AllowInseminationDateEntry = true;
                        CanScanFatherEarTagNumber = false;
                        break;
                    case FatherEntryMethod.FatherValidatedByAldeRo:
                        CanScanFatherEarTagNumber = false;
                        AllowInseminationDateEntry = false;
                        break;
                    case FatherEntryMethod.NaturalSire:
                    case FatherEntryMethod.FromSemenStore:
                    case FatherEntryMethod.FromBreedingBullListShb:
                    case FatherEntryMethod.FromBreedingBullListBvch:
                    case FatherEntryMethod.FromMeatBreedList:
                        CanScanFatherEarTagNumber = false;
                        AllowInseminationDateEntry = true;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value), value, null); //should never happen
                }
            }
        }

        /// <summary>
        /// Throws InvalidEnumArgumentException for values outside the enum, so a bad cast fails
        /// loudly instead of returning false. Returns true for the six list-based methods and false
        /// for any other defined member, such as ManualInput or SireUnknown.
        /// </summary>
        internal static bool BullSelectionIsSelected(FatherEntryMethod method)
        {
            if (!Enum.IsDefined(typeof(FatherEntryMethod), method))
            {
                throw new InvalidEnumArgumentException(nameof(method), (int) method, typeof(FatherEntryMethod));
            }

            return new List<FatherEntryMethod>
            {
                FatherEntryMethod.FatherValidatedByAldeRo,
                FatherEntryMethod.NaturalSire,
                FatherEntryMethod.FromBreedingBullListShb,
                FatherEntryMethod.FromSemenStore,
                FatherEntryMethod.FromBreedingBullListBvch,
                FatherEntryMethod.FromMeatBreedList
            }.Contains(method);
        }

        private AsyncCommand _selectFatherEntryMethodCommand;
        /// <summary>
        /// Always executable; the mother check is done inside OnSelectFatherEntryMethodAsync, which
        /// shows a toast instead of disabling the command.
        /// </summary>
        public virtual ICommand SelectFatherEntryMethodCommand =>
            _selectFatherEntryMethodCommand ?? (_selectFatherEntryMethodCommand =
                new AsyncCommand(OnSelectFatherEntryMethodAsync, CanSelectFatherEntryMethod));

        protected virtual bool CanSelectFatherEntryMethod(object arg)
        {
            return true;
        }

        /// <summary>
        /// Without a mother ear tag it shows an info toast and stops. Otherwise it builds the
        /// allowed methods, lets the user pick one and applies it. A cancelled or unselected result
        /// falls back to manual input, which also clears any father data. A DomainException shows
        /// its own message and short description; any other exception shows a generic error alert.
        /// </summary>
        protected virtual async Task OnSelectFatherEntryMethodAsync(object arg)
        {
            if (!MotherEarTagNumber.IsValidString())
            {
                _dialog.HideWaitDialog();
                _dialog.ShowToast(Localized.msgSelectMotherFirst, Taldara.Components.Portable.ToastNotificationType.Info);
                _dialog.HideWaitDialog();
                return;
            }

            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(ValmelinLocalized.lblWait);
                // Values are assigned this way to resolve the translations dynamically and not just from the resource
                var listViewModels = CreateFatherEntryMethodSimpleSelectableItemViewModels();
                _dialog.HideWaitDialog();
                var result =
                    await _singlePickerNavigationHandler.LetUserPickSingleAsync(listViewModels,
                        Localized.titleSelectFatherEntryMethod);
                // Only a result marked as selected counts; its IndexValue is cast back to the
                // enum, matching how the items were numbered.
                if (result != null && result.IsSelected)
                {
                    SelectedEntryMethod = (FatherEntryMethod) result.IndexValue;
                    _submitIxnoVanBirthNotificationCommand?.RaiseCanExecuteChanged();
                }
                else
                {
                    SelectedEntryMethod = FatherEntryMethod.ManualInput;
                }
            }
            catch (DomainException e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(e.Message, e.ShortDescription);
            }
            catch (Exception)
            #pragma warning restore CA1031
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ValmelinLocalized.msgUnknownError, ValmelinLocalized.msgCattleStatusRequestErrorTitle);
            }
        }

        /// <summary>
        /// Creates one item per enum member with its localized text, with the current method
        /// preselected, then filters. When HasZoMembership is false, the semen store, both breeding
        /// bull lists and the meat breed list are removed. Without a current VALMELIN number, the
        /// SHB list is removed as well. Example: a member with no current number sees every method
        /// except FromBreedingBullListShb.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> CreateFatherEntryMethodSimpleSelectableItemViewModels()
        {
            var fatherEntryMethods = new List<SimpleSelectableItemViewModel>();

            var fatherEntryMethodValues = Enum.GetValues(typeof(FatherEntryMethod)).Cast<FatherEntryMethod>();

            fatherEntryMethods.AddRange(fatherEntryMethodValues.Select(fatherEntryMethod =>
                new SimpleSelectableItemViewModel
                {
                    IndexValue = (int) fatherEntryMethod,
                    MainText = fatherEntryMethod.GetFatherEntryMethodText(),
                    DetailText = string.Empty,
                    IsSelected = fatherEntryMethod == _selectedEntryMethod
                }));

            if (!_valmelinNumberSelectionStatus.HasZoMembership)
            {
                fatherEntryMethods.RemoveAll(p => p.IndexValue == (int) FatherEntryMethod.FromSemenStore ||
                                                  p.IndexValue == (int) FatherEntryMethod.FromBreedingBullListBvch ||
                                                  p.IndexValue == (int) FatherEntryMethod.FromBreedingBullListShb ||
                                                  p.IndexValue == (int) FatherEntryMethod.FromMeatBreedList);
            }

            if (_valmelinNumberSelectionStatus.CurrentValmelinNumber == null)
            {
                // The SHB list additionally needs a current VALMELIN number.
                fatherEntryMethods.RemoveAll(p => p.IndexValue == (int) FatherEntryMethod.FromBreedingBullListShb);
            }
            return fatherEntryMethods;
        }

        private AsyncCommand _selectFatherCommand;
        public virtual ICommand SelectFatherCommand => _selectFatherCommand ?? (_selectFatherCommand =
                                                           new AsyncCommand(OnSelectFatherAsync, CanSelectFather));

        /// <summary>
        /// Enabled only while a list-based entry method is selected.
        /// </summary>
        protected virtual bool CanSelectFather(object arg)
        {
            return BullSelectionIsSelected(_selectedEntryMethod);
        }

        /// <summary>
        /// Re-checks the entry method before picking, so running the command while CanExecute is
        /// false still does nothing for manual input or unknown sire.
        /// </summary>
        protected virtual async Task OnSelectFatherAsync(object arg)
        {
            await ExecuteSelectFatherStrategyAsync(whenSelectEntryMethodIsValid: IsSelectEntryMethodValid(),
                thenTryPickZoFatherFunc: TryPickFatherAsync);
        }

        /// <summary>
        /// Takes the check result and the action separately and never calls the function when the
        /// flag is false. Example: passing false returns at once without loading any fathers.
        /// </summary>
        internal static async Task ExecuteSelectFatherStrategyAsync(bool whenSelectEntryMethodIsValid,
            Func<Task> thenTryPickZoFatherFunc)
        {
            if (!whenSelectEntryMethodIsValid)
            {
                return;
            }

            await thenTryPickZoFatherFunc();
        }

        protected virtual bool IsSelectEntryMethodValid()
        {
            return BullSelectionIsSelected(_selectedEntryMethod);
        }

        /// <summary>
        /// Loads candidates for the current method and sends them to a picker. With no candidates,
        /// IsFatherUnknownChecked is cleared, and AldeRo and the bull-list methods show an alert
        /// instead of an empty picker. FromSemenStore still opens its picker, with an empty list if
        /// loading returned null. Manual input and unknown sire do nothing.
        /// </summary>
        protected virtual async Task TryPickFatherAsync()
        {
            var (fathers, fatherCount) = await GetFathersAsync();

            if (fatherCount <= 0)
            {
                IsFatherUnknownChecked = false;
            }

            switch (_selectedEntryMethod)
            {
                case FatherEntryMethod.FatherValidatedByAldeRo:
                    if (fatherCount <= 0)
                    {
                        _dialog.HideWaitDialog();
                        await _dialog.ShowAlertDialogAsync(Localized.msgNoSwissGenZoFathers,
                            ValmelinLocalized.titleBirthProcessPickerHead);
                        _dialog.HideWaitDialog();
                        break;
                    }

                    await PickSingleFatherItemAsync(fathers);
                    break;

                case FatherEntryMethod.FromSemenStore:
                    await PickSingleFatherItemAsync(fathers ?? new List<IBirthPossibleFatherBull>());
                    break;

                case FatherEntryMethod.NaturalSire:
                case FatherEntryMethod.FromBreedingBullListShb:
                case FatherEntryMethod.FromBreedingBullListBvch:
                case FatherEntryMethod.FromMeatBreedList:
                    if (fatherCount <= 0) {
                        _dialog.HideWaitDialog();
                        await _dialog.ShowAlertDialogAsync(Localized.msgNoBreedingBulls, Localized.titleEarTagNumberFather);
                        _dialog.HideWaitDialog();
                        break;
                    }

                    await PickSingleFatherItemAsync(fathers);
                    break;

                case FatherEntryMethod.SireUnknown:
                    // no fathers to pick
                    break;

                case FatherEntryMethod.ManualInput:
                    // no fathers to pick
                    break;

                default:
                    throw new InvalidOperationException(nameof(SelectedEntryMethod));
            }
        }

        /// <summary>
        /// Calls the manager method for the current entry method through RunSafeAsync, which
        /// receives the error title and the wait text. A null result stays null. Manual input and
        /// unknown sire return an empty list without any request.
        /// </summary>
        protected virtual async Task<(IEnumerable<IBirthPossibleFatherBull> Fathers, int Count)> GetFathersAsync()
        {
            var list = new List<IBirthPossibleFatherBull>();

            switch (_selectedEntryMethod)
            {
                case FatherEntryMethod.FatherValidatedByAldeRo:
                    // This is the only request that uses the form's birth date and mother ear tag.
                    list = (await _domainTaskHandler.RunSafeAsync(
                        _birthNotificationManager.GetZoPossibleFathersAsync(BirthDate, MotherEarTagNumber),
                        ValmelinLocalized.msgCattleStatusRequestErrorTitle,
                        Localized.msgLoadingSwissGenZoFathers))?.ToList();
                    break;

                case FatherEntryMethod.NaturalSire:
                    list = (await _domainTaskHandler.RunSafeAsync(
                        _birthNotificationManager.GetNaturalBullsAsPossibleFathersAsync(),
                        ValmelinLocalized.msgCattleStatusRequestErrorTitle,
                        Localized.msgWait))?.ToList();
                    break;

                case FatherEntryMethod.FromSemenStore:
                    list = (await _domainTaskHandler.RunSafeAsync(
                        _birthNotificationManager.GetSemenBullsAsPossibleFathersAsync(),
                        ValmelinLocalized.msgCattleStatusRequestErrorTitle,
                        Localized.msgWait))?.ToList();
                    break;

                case FatherEntryMethod.FromBreedingBullListShb:
                    list = (await _domainTaskHandler.RunSafeAsync(
                        _birthNotificationManager.GetShbBullsAsPossibleFathersAsync(),
                        ValmelinLocalized.msgCattleStatusRequestErrorTitle,
                        Localized.msgWait))?.ToList();
                    break;

                case FatherEntryMethod.FromBreedingBullListBvch:
                    list = (await _domainTaskHandler.RunSafeAsync(
                        _birthNotificationManager.GetBvchBullsAsPossibleFathersAsync(),
                        ValmelinLocalized.msgCattleStatusRequestErrorTitle,
                        Localized.msgWait))?.ToList();
                    break;

                case FatherEntryMethod.FromMeatBreedList:
                    list = (await _domainTaskHandler.RunSafeAsync(
                        _birthNotificationManager.GetMeatBreedBullsAsPossibleFathersAsync(),
                        ValmelinLocalized.msgCattleStatusRequestErrorTitle,
                        Localized.msgWait))?.ToList();
                    break;

                case FatherEntryMethod.SireUnknown:
                    break;

                case FatherEntryMethod.ManualInput:
                    break;

                default:
                    throw new InvalidOperationException("Unknown FatherEntryMethod");
            }

            // Null and empty both give a count of 0. Example: three bulls give (list, 3), and a
            // failed load gives (null, 0), which TryPickFatherAsync handles.
            return (list, list != null && list.Any() ? list.Count() : 0);
        }

        /// <summary>
        /// Materializes the candidates once, so the local SingleSelectAsync can look up the chosen
        /// bull by Id. Natural sires use the in-place single picker; the other list methods open
        /// the filter selection page, which calls SingleSelectAsync back. IndexValue carries the
        /// bull Id, so the lookup returns the first bull with that Id.
        /// </summary>
        protected virtual async Task PickSingleFatherItemAsync(IEnumerable<IBirthPossibleFatherBull> birthPossibleFathers)
        {
            var list = birthPossibleFathers.ToList();
            var listViewModels = list.Select(father => new SimpleSelectableItemViewModel
            {
                IndexValue = father.Id,
                MainText = father.DefinePickerItemMainText()
            });

            switch (_selectedEntryMethod)
            {
                case FatherEntryMethod.NaturalSire:
                    var selected =
                        await _singlePickerNavigationHandler.LetUserPickSingleAsync(listViewModels.ToList(),
                            Localized.titleSelectFatherEntryMethod);
                    if (selected != null && selected.IsSelected)
                    {
                        await SingleSelectAsync(selected);
                    }
                    break;
                case FatherEntryMethod.FatherValidatedByAldeRo:
                case FatherEntryMethod.FromSemenStore:
                case FatherEntryMethod.FromBreedingBullListShb:
                case FatherEntryMethod.FromBreedingBullListBvch:
                case FatherEntryMethod.FromMeatBreedList:
                    await _navigator.GoToAsync("Page-FilterSelection",
                        new FilterSelectionNavParam(listViewModels, Localized.titleSelectFatherEntryMethod, SingleSelectAsync));
                    break;
                case FatherEntryMethod.ManualInput:
                    break;

                case FatherEntryMethod.SireUnknown:
                    break;

                default:
                    throw new InvalidOperationException("Unknown FatherEntryMethod");
            }

            // Copies the picked bull into the father fields. Only a BirthPossibleFather is
            // applied; anything else leaves the fields unchanged and only refreshes the submit
            // command. A default InseminationDate means no date: the text becomes empty and
            // InseminationDate null, and any other date is shown as a short date in
            // Localized.Culture.
            async Task SingleSelectAsync(SimpleSelectableItemViewModel selectedBull) {
                if (list.FirstOrDefault(x => x.Id == selectedBull.IndexValue) is BirthPossibleFather father)
                {
                    SwissGenZoFatherName = selectedBull.MainText;
                    SwissGenZoFatherInseminationDate = father.InseminationDate.Equals(default(DateTime))
                        ? string.Empty
                        : father.InseminationDate.ToString("d", Localized.Culture);
                    FatherEarTagNumber = father.EarTagNumber;
                    InseminationDate = !father.InseminationDate.Equals(default(DateTime))
                        ? father.InseminationDate
                        : (DateTime?) null;
                }

                _submitIxnoVanBirthNotificationCommand?.RaiseCanExecuteChanged();
                await Task.CompletedTask;
            }
        }

        /// <summary>
        /// Sets manual input first, which clears the father fields and enables scanning and date
        /// entry. It then loads the breeding organizations and refreshes their label, and only then
        /// derives the home farm, so the membership check in GetInitialHomeFarm runs on the
        /// initialized selection.
        /// </summary>
        public virtual async Task InitializeAsync()
        {
#pragma warning disable 4014
            SelectedEntryMethod = FatherEntryMethod.ManualInput;
#pragma warning restore 4014

            await _domainTaskHandler.RunSafeAsync(
                _breedingOrganizationSelectionInternal.InitializeBreedingOrganizationSelectionAsync(),
                ValmelinLocalized.msgNotificationResultTitle, Localized.msgWait);
            RaisePropertyChanged(nameof(BreedingOrganisationText));

            HomeFarm = GetInitialHomeFarm();
        }

        /// <summary>
        /// Starts empty and takes the selected VALMELIN number only when a breeding organization
        /// membership exists. It clears the number again when the husbandry type is one of the four
        /// listed types. Example: a member at a Fair gets an empty home farm, while a member whose
        /// type has no value keeps the number.
        /// </summary>
        protected virtual string GetInitialHomeFarm()
        {
            var farmNumber = string.Empty;

            // The current VALMELIN number is used as the home farm only for organisation members.
            // Otherwise the home farm starts empty.
            if (_breedingOrganizationSelectionInternal.HasBreedingOrganizationMembership)
            {
                // A null selected number gives an empty string rather than null.
                farmNumber = _appContext.SelectedValmelinNumber?.ToString() ?? string.Empty;
            }

            var uncleanValmelinTypes = new List<EnumAnimalHusbandryType>()
            {
                EnumAnimalHusbandryType.Transport,
                EnumAnimalHusbandryType.Fair,
                EnumAnimalHusbandryType.CommercialPartner,
                EnumAnimalHusbandryType.Venue
            };

            // Don't autofill home farm if current valmelinNumber type is not a farm.
            if (_appContext.AnimalHusbandryCode.Type.HasValue &&
                uncleanValmelinTypes.Contains((EnumAnimalHusbandryType)_appContext.AnimalHusbandryCode.Type.Value))
            {
                farmNumber = string.Empty;
            }

            return farmNumber;
        }

        /// <summary>
        /// Every listed flag must be true. The father check runs last, and &amp;&amp; skips it when
        /// an earlier flag is already false.
        /// </summary>
        protected override bool CanSubmitNotification(object obj)
        {
            return IsValidEarTagNumber
                   && IsValidBirthDate
                   && IsValidRace
                   && IsValidRaceColor
                   && IsValidGender
                   && IsValidMotherEarTagNumber
                   && IsValidBirthWeight
                   && ValidateFatherEarTagNumber();
        }

        /// <summary>
        /// Manual input needs a non-empty father tag that also passed the inherited tag validation.
        /// Unknown sire always passes. The list methods need only a tag, which a successful pick
        /// fills in. Methods not handled here throw.
        /// </summary>
        protected virtual bool ValidateFatherEarTagNumber()
        {
            switch (_selectedEntryMethod)
            {
                case FatherEntryMethod.ManualInput:
                    return FatherEarTagNumber.IsValidString() && IsValidFatherEarTagNumber;

                case FatherEntryMethod.SireUnknown:
                    return true;

                case FatherEntryMethod.FatherValidatedByAldeRo:
                case FatherEntryMethod.NaturalSire:
                case FatherEntryMethod.FromSemenStore:
                case FatherEntryMethod.FromBreedingBullListShb:
                case FatherEntryMethod.FromBreedingBullListBvch:
                case FatherEntryMethod.FromMeatBreedList:
                    return FatherEarTagNumber.IsValidString();

                default:
                    throw new InvalidOperationException("FatherEntryMethod");
            }
        }

        /// <summary>
        /// Stops with an alert when only one of breeding organization and home farm is filled.
        /// Otherwise it submits through the base class and persists the race and organization
        /// selections only after that call completes without throwing.
        /// </summary>
        protected override async Task SubmitNotificationAsync(object obj)
        {
            if (!IsValidCattleBreedingAttributes())
            {
                await _dialog.ShowAlertDialogAsync(Localized.BirthNotif_msgErrorBreedingOrganizationSelection,
                    ValmelinLocalized.msgNotificationResultTitle);
                return;
            }
            
            await base.SubmitNotificationAsync(obj);

            await _domainTaskHandler.RunSafeAsync(PersistSelectionsAsync(),
                ValmelinLocalized.msgNotificationResultTitle, Localized.msgWait);
        }

        /// <summary>
        /// Valid when organization and home farm are both set or both empty. Example: an
        /// organization with an empty home farm gives false; neither set gives true.
        /// </summary>
        protected virtual bool IsValidCattleBreedingAttributes()
        {
            var isValidBreedingOrganization = _breedingOrganizationSelectionInternal.SelectedBreedingOrganization !=
                                              null;
            var isValidHomeFarm = HomeFarm.IsValidString();

            return (isValidBreedingOrganization && isValidHomeFarm) ||
                   (!isValidBreedingOrganization && !isValidHomeFarm);
        }
        
        /// <summary>
        /// Persists the race first, then the organization; the second starts only after the first
        /// completes.
        /// </summary>
        protected virtual async Task PersistSelectionsAsync()
        {
            await _cachedRaceSelection.PersistSelectionAsync();
            await _breedingOrganizationSelectionInternal.PersistSelectionAsync();
        }

        /// <summary>
        /// Loads the possible mothers for the current birth date, treats a failed request as an
        /// empty list, sorts them and opens the filter page. Any pick, including a null one that
        /// clears the mother to an empty string, resets the father entry method, because the AldeRo
        /// father request depends on the mother.
        /// </summary>
        protected override async Task OnSelectMotherEarTagAsync(object obj)
        {
            // get possible mothers
            var motherEarTagItemList = await _domainTaskHandler.RunSafeAsync(
                _motherEarTagListRequest.GetMotherEarTagListAsync(BirthDate),
                ValmelinLocalized.msgCattleStatusRequestErrorTitle,
                ValmelinLocalized.lblWait) ?? new List<MotherEarTagListItem>();

            // re-sort fetched list
            var sortedMotherEarTagItemList = SortMotherEarTagItemList(motherEarTagItemList);

            var pickers = CreateMotherPickers(sortedMotherEarTagItemList);

            await _navigator.GoToAsync("Page-FilterSelection",
                new FilterSelectionNavParam(pickers, ValmelinLocalized.titleEarTagNumberMotherPickerHead, async model =>
                {
                    MotherEarTagNumber = model != null ? model.MainText : string.Empty;
                    SelectedEntryMethod = FatherEntryMethod.ManualInput;
                    await Task.CompletedTask;
                }));
        }

        /// <summary>
        /// Sorts the possible mothers by main number, as the base app's birth notification does.
        /// </summary>
        protected virtual IEnumerable<MotherEarTagListItem> SortMotherEarTagItemList(IEnumerable<MotherEarTagListItem> motherEarTagItemList)
        {
            return motherEarTagItemList.ToList().GetSortedCollection(_sorter.MainNumberComparison);
        }

        /// <summary>
        /// Creates one item per mother, with the ear tag as main text and the name as detail. The
        /// current mother is preselected by exact, case-sensitive comparison. IndexValue stays at
        /// its default, so the pick callback reads MainText.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> CreateMotherPickers(
            IEnumerable<MotherEarTagListItem> motherEarTagItemList)
        {
            var simpleItems = new List<SimpleSelectableItemViewModel>();
            simpleItems.AddRange(
                motherEarTagItemList.Select(item => new SimpleSelectableItemViewModel
                {
                    MainText = item.EarTagNumber,
                    DetailText = item.Name,
                    IsSelected = MotherEarTagNumber == item.EarTagNumber
                }));
            return simpleItems;
        }

        /// <summary>
        /// Loads the stocked ear tags and opens the filter page. A null pick clears the ear tag to
        /// an empty string; otherwise MainText is used. The EarTagNumber change then runs
        /// ValidateInputs.
        /// </summary>
        protected override async Task OnSelectEarTagAsync(object obj)
        {
            var earTagNumbers = await _domainTaskHandler.RunSafeAsync(
                                           _eartagNumberListRequest.GetStockedEarTagNumbersAsync(),
                                           ValmelinLocalized.msgCattleStatusRequestErrorTitle,
                                           ValmelinLocalized.lblWait);

            // A null result from RunSafeAsync on failure is passed on as an empty list.
            var listViewModels = ResolveEarTagNumberPickers(earTagNumbers ?? Enumerable.Empty<EarTagData>());

            await this._navigator.GoToAsync("Page-FilterSelection",
                               new FilterSelectionNavParam(listViewModels, ValmelinLocalized.titleEarTagNumberPickerHead, async selected =>
                               {
                                          if (selected == null)
                                          {
                                              EarTagNumber = string.Empty;
                                              return;
                                          }
                                          EarTagNumber = selected.MainText;
                                          await Task.CompletedTask;
                               }));
        }

        /// <summary>
        /// Numbers items from 0 in list order and preselects the current ear tag, ignoring case.
        /// The current tag is read once before the lazy projection runs. Example: tags "a" and "B"
        /// with current "b" give indexes 0 and 1, and the second item is selected.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> ResolveEarTagNumberPickers(IEnumerable<EarTagData> earTagNumbers)
        {
            var ctr = 0;
            var selectedEartagNumber = this.EarTagNumber;
            return earTagNumbers.Select(eartagNumber => new SimpleSelectableItemViewModel
            {
                      MainText = eartagNumber.EarTagNumber,
                      IsSelected = string.Equals(selectedEartagNumber, eartagNumber.EarTagNumber, StringComparison.OrdinalIgnoreCase),
                      IndexValue = ctr++
            });
        }
        
        /// <summary>
        /// Removes the race message handler on the first call; the flag turns later calls into
        /// no-ops.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposeMessage)
            {
                _messageHub.Unsubscribe<SelectedRaceMessage>(this);
                _disposeMessage = false;
            }
        }
    }
}
