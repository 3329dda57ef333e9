/*
 * Drives a batch arrival form. Cattle can be picked or submitted only once the origin holding is
 * marked valid, and submitting also needs at least one picked animal. InitializeAsync loads the
 * breeding organisation memberships, builds the organisation picker list with a trailing blank
 * entry, and enables the home farm only when a membership exists. The picked animals, home farm
 * and organisation are kept in state shared with OnSubmitAsync. OnSubmitAsync first checks that
 * organisation and home farm agree, then SubmitAsync sends the ear tags together with an optional
 * breeding-attributes request. Changing the arrival date discards the picked animals.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using VALMELIN;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Arrival of a batch of cattle from one origin holding: the animals that left it on the
    /// arrival date are offered on the multi-selection page, and the chosen ones are sent in one
    /// batch, with the breeding organisation and home farm as in the single arrival notification.
    /// The result is shown on the response dialog; confirming it closes the page.
    /// </summary>
    public class CattleBatchArrivalViewModel : CattleBatchArrivalViewModelBase
    {
        /// <summary>Index value of the blank picker entry that clears a choice.</summary>
        private const int EmptySelectionIndexValue = -1;

        private readonly INavigationExt _navigator;
        private readonly IDialog _dialog;
        private readonly IAppContext _appContext;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IManufacturerKeyProvider _manufacturerKeyProvider;
        private readonly IAppInfo _appInfo;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ICattleBatchArrivalQueryManager _queryManager;
        private readonly ICattleBatchArrivalSubmitRequestManager _submitRequestManager;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IGetAnimalHusbandryMembershipsManager _getAnimalHusbandryMembershipsManager;
        /// <summary>
        /// The commands are held as AsyncCommand so that setters and handlers can call
        /// RaiseCanExecuteChanged. The ICommand properties expose these same instances.
        /// </summary>
        private readonly AsyncCommand _selectCattleCommand;
        private readonly AsyncCommand _submitCommand;
        private readonly AsyncCommand _selectHomeFarmCommand;
        private readonly AsyncCommand _selectBreedOrganisationCommand;
        /// <summary>
        /// Starts at today, which is also MaxArrivalDate. The setter accepts any value, and the
        /// range is only exposed to the view through the Min and Max properties.
        /// </summary>
        private DateTime _arrivalDate = DateTime.Today;
        private string _originHusbandry = string.Empty;
        private bool _isValidHusbandry;
        /// <summary>
        /// Null means no home farm is chosen. OnSubmitAsync compares its HasValue with that of the
        /// chosen organisation.
        /// </summary>
        private int? _homeFarm;
        private bool _isHomeFarmAvailable;
        private bool _hasBreedingOrganizationMembership;
        private string _breedingOrganisationText = string.Empty;
        /// <summary>
        /// Filled by InitializeAsync. Before that, the organisation picker would receive an empty
        /// list.
        /// </summary>
        private IEnumerable<SimpleSelectableItemViewModel> _breedingOrganizationViewModels = Enumerable.Empty<SimpleSelectableItemViewModel>();

        /// <summary>
        /// Every dependency is required. The barcode reader goes to the base class's BarcodeReader
        /// property instead of a field here.
        /// </summary>
        public CattleBatchArrivalViewModel(INavigationExt navigator, IDialog dialog, IAppContext appContext, IDomainTaskHandler taskHandler,
            ITVDBarcode barcodeReader, IManufacturerKeyProvider manufacturerKeyProvider, IAppInfo appInfo, IDeviceInfo deviceInfo,
            ICattleBatchArrivalQueryManager queryManager, ICattleBatchArrivalSubmitRequestManager submitRequestManager,
            ISinglePickerNavigationHandler singlePickerNavigationHandler, IGetAnimalHusbandryMembershipsManager getAnimalHusbandryMembershipsManager)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            BarcodeReader = barcodeReader ?? throw new ArgumentNullException(nameof(barcodeReader));
            _manufacturerKeyProvider = manufacturerKeyProvider ?? throw new ArgumentNullException(nameof(manufacturerKeyProvider));
            _appInfo = appInfo ?? throw new ArgumentNullException(nameof(appInfo));
            _deviceInfo = deviceInfo ?? throw new ArgumentNullException(nameof(deviceInfo));
            _queryManager = queryManager ?? throw new ArgumentNullException(nameof(queryManager));
            _submitRequestManager = submitRequestManager ?? throw new ArgumentNullException(nameof(submitRequestManager));
            _singlePickerNavigationHandler = singlePickerNavigationHandler ?? throw new ArgumentNullException(nameof(singlePickerNavigationHandler));
            _getAnimalHusbandryMembershipsManager = getAnimalHusbandryMembershipsManager ?? throw new ArgumentNullException(nameof(getAnimalHusbandryMembershipsManager));

            // Created before any command can query it, because the submit predicate and the
            // ArrivalDate setter both use it.
            SelectedCattleList = new ObservableCollection<SimpleSelectableItemViewModel>();
            _selectCattleCommand = new AsyncCommand(OnSelectCattleAsync, () => IsValidHusbandry);
            // These predicates are re-evaluated only when RaiseCanExecuteChanged is called. That
            // is why every change to validity or to the list raises it explicitly.
            _submitCommand = new AsyncCommand(OnSubmitAsync, () => IsValidHusbandry && SelectedCattleList.Any());
            // These two commands have no CanExecute predicate. OnSelectHomeFarmAsync returns early
            // by itself when the home farm is unavailable.
            _selectHomeFarmCommand = new AsyncCommand(OnSelectHomeFarmAsync);
            _selectBreedOrganisationCommand = new AsyncCommand(OnSelectBreedOrganisationAsync);
        }

        public override DateTime ArrivalDate
        {
            get => _arrivalDate;
            set
            {
                // There is no equality check, so setting the same date still raises
                // PropertyChanged and still clears the selection.
                _arrivalDate = value;
                RaisePropertyChanged();
                // The animals on offer depend on the date, so a new date asks for a new selection.
                SelectedCattleList.Clear();
                // The list is now empty, so submitting becomes disabled.
                _submitCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Read afresh on every access, so the allowed window moves with the current day.
        /// </summary>
        public override DateTime MaxArrivalDate => DateTime.Today;

        /// <summary>
        /// One calendar year back from today. AddYears keeps day and month, except that 29 February
        /// falls back to 28 February.
        /// </summary>
        public override DateTime MinArrivalDate => DateTime.Today.AddYears(-1);

        public override string OriginHusbandry
        {
            get => _originHusbandry;
            // This setter neither clears SelectedCattleList nor changes IsValidHusbandry.
            set => Set(ref _originHusbandry, value);
        }

        public override bool IsValidHusbandry
        {
            get => _isValidHusbandry;
            set
            {
                // Both dependent commands are refreshed after every assignment, even when Set
                // found the value unchanged.
                Set(ref _isValidHusbandry, value);
                _selectCattleCommand.RaiseCanExecuteChanged();
                _submitCommand.RaiseCanExecuteChanged();
            }
        }

        public override ICommand SelectCattleCommand => _selectCattleCommand;

        public override ICommand SubmitCattleBatchArrivalCommand => _submitCommand;

        public override ICommand SelectHomeFarmCommand => _selectHomeFarmCommand;

        public override ICommand SelectBreedOrganisationCommand => _selectBreedOrganisationCommand;

        public override int? HomeFarm
        {
            get => _homeFarm;
            set => Set(ref _homeFarm, value);
        }

        public override bool IsHomeFarmAvailable
        {
            get => _isHomeFarmAvailable;
            set => Set(ref _isHomeFarmAvailable, value);
        }

        public override bool HasBreedingOrganizationMembership
        {
            get => _hasBreedingOrganizationMembership;
            set => Set(ref _hasBreedingOrganizationMembership, value);
        }

        public override string BreedingOrganisationText
        {
            get => _breedingOrganisationText;
            set => Set(ref _breedingOrganisationText, value);
        }

        protected virtual int? SelectedBreedingOrganization { get; set; }

        public override async Task InitializeAsync()
        {
            var memberships = await _taskHandler.RunSafeAsync(_getAnimalHusbandryMembershipsManager.GetAsync(), Localized.titleCattleBatchArrivalNotification);
            // A null result counts as having no membership.
            var hasMembership = memberships?.HasBreedingOrganizationMembership ?? false;

            // Each membership becomes a picker entry keyed by its PrgId. The blank entry with
            // index -1 is appended last so the user can clear the choice. ToList fixes these
            // instances, so the IsSelected values set later in OnSelectBreedOrganisationAsync stay
            // on the same objects that are passed to the picker.
            _breedingOrganizationViewModels = (memberships?.Items.Select(item => new SimpleSelectableItemViewModel
                {
                    IndexValue = item.PrgId,
                    MainText = item.BreedingOrganizationDesc
                }) ?? Enumerable.Empty<SimpleSelectableItemViewModel>())
                .Append(new SimpleSelectableItemViewModel { IndexValue = EmptySelectionIndexValue, MainText = string.Empty, DetailText = "." })
                .ToList();

            HasBreedingOrganizationMembership = hasMembership;
            IsHomeFarmAvailable = hasMembership;
            // Preselects the holding chosen in the app context, which can still be null if no
            // holding is selected.
            HomeFarm = hasMembership ? _appContext.SelectedValmelinNumber : null;
            // Initializing again drops any earlier organisation choice.
            SelectedBreedingOrganization = null;
            BreedingOrganisationText = string.Empty;
        }

        protected virtual async Task OnSelectCattleAsync()
        {
            var cattle = await _taskHandler.RunSafeAsync(_queryManager.GetCattleBatchArrivalAsync(OriginHusbandry, ArrivalDate),
                Localized.titleCattleBatchArrivalNotification, VALMELIN.Localizations.Localized.lblWait);
            // With a null result the command ends without navigating.
            if (cattle == null)
                return;

            // Matches by ear tag (MainText) so that animals chosen earlier come back ticked. For
            // example, with A and B chosen and the query returning B and C, only B starts ticked
            // and A is no longer offered.
            var selected = SelectedCattleList.Select(item => item.MainText).ToList();
            var items = cattle.Select(animal => new SimpleSelectableItemViewModel
            {
                MainText = animal.EarTagNumber,
                DetailText = animal.Name,
                IsSelected = selected.Contains(animal.EarTagNumber)
            }).ToList();

            // The page hands the confirmed list to OnCattleSelectedAsync.
            await _navigator.GoToAsync("Page-CattleBatchArrivalMultiSelection",
                new FilterMultiSelectionNavParam(items, Localized.titleCattleBatchArrivalMultiSelection, OnCattleSelectedAsync));
        }

        protected virtual Task OnCattleSelectedAsync(IEnumerable<SimpleSelectableItemViewModel> picked)
        {
            // Replaces the list instead of merging into it. Only the items still ticked on the
            // page remain, and the same item instances are stored.
            SelectedCattleList.Clear();
            foreach (var item in picked.Where(item => item.IsSelected))
            {
                SelectedCattleList.Add(item);
            }

            // Changing the collection does not re-run the submit predicate by itself.
            _submitCommand.RaiseCanExecuteChanged();
            return Task.CompletedTask;
        }

        protected virtual async Task OnSelectHomeFarmAsync()
        {
            // There is nothing to offer without a membership or without a selected holding in the
            // app context.
            if (!IsHomeFarmAvailable || !_appContext.SelectedValmelinNumber.HasValue)
                return;

            // Two entries are offered: the current holding, ticked when a home farm is already
            // set, and a blank entry with index -1.
            var pickers = new List<SimpleSelectableItemViewModel>
            {
                new SimpleSelectableItemViewModel
                {
                    IndexValue = _appContext.SelectedValmelinNumber.Value,
                    MainText = _appContext.SelectedValmelinNumber.Value.ToString(),
                    IsSelected = HomeFarm.HasValue
                },
                new SimpleSelectableItemViewModel { IndexValue = EmptySelectionIndexValue, MainText = "." }
            };

            var result = await _singlePickerNavigationHandler.LetUserPickSingleAsync(pickers, Localized.ArrivalNotif_titleHomeFarmSelection);
            // A null result or an entry left unticked keeps the current value.
            if (result != null && result.IsSelected)
            {
                // Any negative index clears the value. For example, picking holding 1234 sets
                // HomeFarm to 1234, and picking the blank entry sets it to null.
                HomeFarm = result.IndexValue < 0 ? null : result.IndexValue;
            }
        }

        protected virtual async Task OnSelectBreedOrganisationAsync()
        {
            foreach (var item in _breedingOrganizationViewModels)
            {
                // Ticks only the entry matching the current choice. With nothing chosen no entry
                // is ticked, not even the blank one.
                item.IsSelected = SelectedBreedingOrganization.HasValue && item.IndexValue == SelectedBreedingOrganization.Value;
            }

            var result = await _singlePickerNavigationHandler.LetUserPickSingleAsync(_breedingOrganizationViewModels, VALMELIN.Localizations.Localized.titleBreedingOrganisationPickerHead);
            if (result == null || !result.IsSelected)
                return;

            // The blank entry resets both the id and the text. Otherwise the text shows the
            // organisation description.
            SelectedBreedingOrganization = result.IndexValue == EmptySelectionIndexValue ? null : result.IndexValue;
            BreedingOrganisationText = result.IndexValue == EmptySelectionIndexValue ? string.Empty : result.MainText;
        }

        protected virtual async Task OnSubmitAsync()
        {
            // The breeding organisation and the home farm must both be set or both be empty.
            if (SelectedBreedingOrganization.HasValue != HomeFarm.HasValue)
            {
                // The user stays on the page and the selection is kept.
                await _dialog.ShowAlertDialogAsync(Localized.BirthNotif_msgErrorBreedingOrganizationSelection,
                    VALMELIN.Localizations.Localized.msgNotificationResultTitle);
                return;
            }

            // RunSafeAsync wraps the whole submission. A null response ends here and the page
            // stays open.
            var response = await _taskHandler.RunSafeAsync(SubmitAsync(),
                VALMELIN.Localizations.Localized.msgWriteCattleArrivalBatchNotificationRequestErrorTitle, VALMELIN.Localizations.Localized.lblWait);
            if (response == null)
                return;

            // The response text is shown modally. Only confirming it clears the selection and
            // leaves the page.
            await _navigator.PushModalAsync("Page-CattleBatchArrivalResponseDialog",
                new CattleBatchArrivalDialogNavParam(response.Description, OnResponseConfirmedAsync));
        }

        protected virtual async Task<CattleBatchArrivalNotificationDomainResponse> SubmitAsync()
        {
            // The ear tags are read once and used for both the arrival and the breeding
            // attributes.
            var earTagNumbers = SelectedCattleList.Select(item => item.MainText).ToList();
            // The breeding-attributes request is built before the arrival is sent, and it may be
            // null.
            return await _submitRequestManager.SubmitCattleBatchArrivalAsync(earTagNumbers, ArrivalDate, OriginHusbandry,
                await CreateBreedingAttributesRequestAsync(earTagNumbers));
        }

        /// <summary>Null when there is no membership or neither field was chosen: then only the arrival is sent.</summary>
        protected virtual async Task<CattleBreedingAttributesWriteBatchRequest> CreateBreedingAttributesRequestAsync(IEnumerable<string> earTagNumbers)
        {
            // After the check in OnSubmitAsync both fields are either set or empty. So null here
            // means both are empty or there is no membership.
            if (!HasBreedingOrganizationMembership || (!HomeFarm.HasValue && !SelectedBreedingOrganization.HasValue))
                return null;

            // Throws InvalidOperationException if no holding is selected in the app context at
            // this point. The manufacturer key is awaited while the request is being built.
            return new CattleBreedingAttributesWriteBatchRequest
            {
                EarTagNumber = earTagNumbers,
                ValmelinNumber = _appContext.SelectedValmelinNumber ?? throw new InvalidOperationException(),
                AppName = Localized.applicationName,
                AppVersion = _appInfo.VersionString,
                Lcid = (ushort)Localized.Culture.LCID,
                OperatingSystem = _deviceInfo.Platform.ToString(),
                ManufacturerKey = (await _manufacturerKeyProvider.ProvideAsync()).Key,
                IsBreedingOrganizationSet = SelectedBreedingOrganization.HasValue,
                HomeHusbandrySet = HomeFarm.HasValue,
                BreedingOrganization = SelectedBreedingOrganization
            };
        }

        /// <summary>
        /// The list is cleared first, so it is empty even if going back fails.
        /// </summary>
        protected virtual async Task OnResponseConfirmedAsync()
        {
            SelectedCattleList.Clear();
            await _navigator.GoBackAsync();
        }
    }
}
