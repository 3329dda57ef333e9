/*
 * Adds optional breeding attributes, a home farm and a breeding organisation, to the shared
 * arrival notification screen. InitializeAsync loads the user's husbandry memberships behind a
 * wait dialog and builds the organisation picker list. It offers a home farm only when a breeding
 * organisation membership exists. The two select commands open a single-item picker and store the
 * choice in HomeFarm or SelectedBreedingOrganization. On send, the two choices must be both set or
 * both unset. The arrival data and an optional breeding attributes write request then go to the
 * arrival notification manager, and the screen shows success and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using DrateRio.Enumerations.UsedForDatabase;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.Localizations;
using IxnoVan.User_Settings;
using VALMELIN;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Utilities;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan.ViewModels {
    public class ArrivalNotificationViewModel : VALMELIN.ViewModels.ArrivalNotificationViewModel, IInitializableAsync {
        /// <summary>
        /// Index of the blank entry appended to each picker list. Choosing that entry clears the
        /// selection, and picker results below zero are read as "nothing chosen".
        /// </summary>
        private const int EmptySelectionIndexValue = -1;

        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IAppContext _appContext;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IManufacturerKeyProvider _manufacturerKeyProvider;
        private readonly IAppInfo _appInfo;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IArrivalNotificationManager _arrivalNotificationManager;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IGetAnimalHusbandryMembershipsManager _getAnimalHusbandryMembershipsManager;

        private AsyncCommand _selectHomeFarmCommand;
        private AsyncCommand _selectBreedOrganisationCommand;
        /// <summary>
        /// Null means no home farm is chosen; otherwise it holds the chosen VALMELIN number.
        /// </summary>
        private int? _homeFarm;
        private bool _hasBreedingOrganizationMembership;
        private bool _isHomeFarmAvailable;
        private string _breedingOrganisationText = string.Empty;

        /// <summary>
        /// Picker items for the organisation picker, replaced on each InitializeAsync.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> BreedingOrganizationViewModels { get; set; } = new List<SimpleSelectableItemViewModel>();
        protected virtual IEnumerable<SimpleSelectableItemViewModel> HomeFarmViewModels { get; set; } = new List<SimpleSelectableItemViewModel>();

        /// <summary>
        /// The dependencies are stored without null checks. The same manager object goes to the
        /// base class through an explicit cast to the VALMELIN interface, so it must also implement
        /// that interface or the cast throws InvalidCastException.
        /// </summary>
        public ArrivalNotificationViewModel(INamedNavigation navigator, ITVDBarcode valmelinBarcode, IDialog dialog,IMessageHub messageHub, IAppContext appContext, IDomainTaskHandler taskHandler, IManufacturerKeyProvider manufacturerKeyProvider, IAppInfo appInfo, IDeviceInfo deviceInfo, IArrivalNotificationManager arrivalNotificationManager, IOpenAuthValidationUiHelper openAuthValidationUiHelper, ISinglePickerNavigationHandler singlePickerNavigationHandler, IGetAnimalHusbandryMembershipsManager getAnimalHusbandryMembershipsManager) : base(navigator, valmelinBarcode, dialog, messageHub, (VALMELIN.Domain.Managers.IArrivalNotificationManager) arrivalNotificationManager, openAuthValidationUiHelper) {
            _navigator = navigator;
            _dialog = dialog;
            _appContext = appContext;
            _taskHandler = taskHandler;
            _manufacturerKeyProvider = manufacturerKeyProvider;
            _appInfo = appInfo;
            _deviceInfo = deviceInfo;
            _arrivalNotificationManager = arrivalNotificationManager;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _getAnimalHusbandryMembershipsManager = getAnimalHusbandryMembershipsManager;
        }

        public virtual int? HomeFarm {
            get => _homeFarm;
            set {
                // An unchanged value returns early, so bindings get no redundant change
                // notification.
                if (value == _homeFarm) {
                    return;
                }

                _homeFarm = value;
                RaisePropertyChanged();
            }
        }

        public virtual bool IsHomeFarmAvailable {
            get => _isHomeFarmAvailable;
            set {
                if (value != _isHomeFarmAvailable) {
                    _isHomeFarmAvailable = value;
                    RaisePropertyChanged();
                }
            }

        }

        public virtual string BreedingOrganisationText {
            get => _breedingOrganisationText;
            set {
                if (value != _breedingOrganisationText) {
                    _breedingOrganisationText = value;
                    RaisePropertyChanged();
                }
            }
        }

        public virtual bool HasBreedingOrganizationMembership {
            get => _hasBreedingOrganizationMembership;
            set {
                if (value != _hasBreedingOrganizationMembership) {
                    _hasBreedingOrganizationMembership = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Each command is created on first access and the same instance is returned afterwards.
        /// </summary>
        public virtual ICommand SelectHomeFarmCommand => _selectHomeFarmCommand ?? (_selectHomeFarmCommand = new AsyncCommand(OnSelectHomeFarmAsync, CanSelectHomeFarm));
        public virtual ICommand SelectBreedOrganisationCommand => _selectBreedOrganisationCommand ?? (_selectBreedOrganisationCommand = new AsyncCommand(OnSelectBreedOrganisationAsync, CanSelectBreedOrganisation));
        /// <summary>
        /// Setting this raises no notification. BreedingOrganisationText is what the screen shows
        /// for the selection.
        /// </summary>
        protected virtual int? SelectedBreedingOrganization { get; set; }

        public virtual async Task InitializeAsync() {

            var animalHusbandryMemberships = await InitializeAnimalHusbandryMembershipsAsync();

            var hasBreedingOrganizationState = animalHusbandryMemberships.HasBreedingOrganizationMembership;

            // The IsSelected flags are computed against SelectedBreedingOrganization as it stands
            // here, before it is cleared further down.
            BreedingOrganizationViewModels =
                new List<SimpleSelectableItemViewModel>(HusbandryMembershipsToSimpleSelectableItemViewModels(animalHusbandryMemberships));

            HasBreedingOrganizationMembership = hasBreedingOrganizationState;
            IsHomeFarmAvailable = hasBreedingOrganizationState;
            
            // With a membership, HomeFarm defaults through GetInitialHomeFarm; without one, it is
            // cleared.
            HomeFarm = hasBreedingOrganizationState
                ? GetInitialHomeFarm()
                : null;

            // This has to follow the assignments to IsHomeFarmAvailable and HomeFarm.
            // GetInitialHomeFarmViewModels reads both: one to decide whether to return any items,
            // the other to mark the farm entry as selected.
            HomeFarmViewModels = hasBreedingOrganizationState
                ? GetInitialHomeFarmViewModels()
                : Enumerable.Empty<SimpleSelectableItemViewModel>();

            // The organisation choice is reset on every initialization, so the screen always
            // starts with none.
            SelectedBreedingOrganization = null;
            BreedingOrganisationText = string.Empty;
        }

        protected virtual async Task<AnimalHusbandryMemberships> InitializeAnimalHusbandryMembershipsAsync() {
            // Hiding first replaces any wait dialog that is already showing, instead of stacking a
            // second one on it.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(String.Empty);

            var animalHusbandryState = await
                _taskHandler.RunSafeAsync(_getAnimalHusbandryMembershipsManager.GetAsync(), String.Empty, string.Empty);

            _dialog.HideWaitDialog();
            return animalHusbandryState;
        }
        
        /// <summary>
        /// Maps each membership to a picker item keyed by its PrgId and marks the item matching the
        /// current selection. The HasValue test matters because, with nothing selected,
        /// GetValueOrDefault gives 0, and a membership with PrgId 0 would otherwise show as
        /// selected.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> HusbandryMembershipsToSimpleSelectableItemViewModels(AnimalHusbandryMemberships memberships) {
            var ahMemberships = memberships.Items.Select(item => new SimpleSelectableItemViewModel() {
                IndexValue = item.PrgId,
                MainText = item.BreedingOrganizationDesc,
                IsSelected = item.PrgId == SelectedBreedingOrganization.GetValueOrDefault() && SelectedBreedingOrganization.HasValue
            }).ToList();
            // The blank entry with index -1 lets the user clear the organisation choice from the
            // picker.
            ahMemberships.Add(new SimpleSelectableItemViewModel() {
                IndexValue = EmptySelectionIndexValue,
                MainText = string.Empty,
                DetailText = ".",
                IsSelected = false
            });
            return ahMemberships;
        }

        /// <summary>
        /// The home farm defaults to the selected VALMELIN number. The listed exceptional husbandry
        /// types get no default and must choose one themselves.
        /// </summary>
        protected virtual int? GetInitialHomeFarm() {

            // With selected number 1234, the default home farm is 1234, unless the husbandry type
            // is exceptional, in which case it is null.
            int? initialHomeFarm = _appContext.SelectedValmelinNumber;
            if (ExceptionalAnimalHusbandryType()) {
                initialHomeFarm = null;
            }

            return initialHomeFarm;
        }

        protected virtual bool ExceptionalAnimalHusbandryType() {
            var exceptionalAhTypes = new List<EnumAnimalHusbandryType> {
                EnumAnimalHusbandryType.BoarMarketAssembler,
                EnumAnimalHusbandryType.Collector,
                EnumAnimalHusbandryType.CollectorForSlaughterAnimal,
                EnumAnimalHusbandryType.SpermBank
            };

            // False when the husbandry code or its type is null. Otherwise it is true only for the
            // four types listed above.
            return _appContext.AnimalHusbandryCode?.Type != null &&
                   exceptionalAhTypes.Contains((EnumAnimalHusbandryType)_appContext.AnimalHusbandryCode.Type);
        }

        /// <summary>
        /// Returns an empty list when no home farm is offered or no VALMELIN number is selected.
        /// Otherwise it returns two items: the selected number, and the blank clearing entry. The
        /// number's item is marked selected whenever HomeFarm has any value, not only when HomeFarm
        /// equals it.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetInitialHomeFarmViewModels() {

            if (!IsHomeFarmAvailable) {
                return Enumerable.Empty<SimpleSelectableItemViewModel>();
            }

            if (!_appContext.SelectedValmelinNumber.HasValue) {
                return Enumerable.Empty<SimpleSelectableItemViewModel>();
            }

            return new List<SimpleSelectableItemViewModel> {
                new SimpleSelectableItemViewModel() {
                    IndexValue = _appContext.SelectedValmelinNumber.Value,
                    MainText = _appContext.SelectedValmelinNumber.Value.ToString(),
                    IsSelected = HomeFarm.HasValue
                },
                new SimpleSelectableItemViewModel() {
                    IndexValue = EmptySelectionIndexValue,
                    MainText = ".",
                    IsSelected = false
                }
            };
        }

        protected virtual bool CanSelectHomeFarm() {
            return true;
        }

        protected virtual async Task OnSelectHomeFarmAsync() {
            // The list is rebuilt before every picker opening so its selected mark follows the
            // current HomeFarm.
            HomeFarmViewModels = GetInitialHomeFarmViewModels();
            
            var result = await _singlePickerNavigationHandler.LetUserPickSingleAsync(HomeFarmViewModels, IxnoVan.Localizations.Localized.ArrivalNotif_titleHomeFarmSelection);

            // A null result or an unselected item leaves HomeFarm unchanged. Choosing the blank
            // entry, index -1, clears HomeFarm; choosing the farm stores its number.
            if (result != null && result.IsSelected) {
                HomeFarm = result.IndexValue < 0
                    ? null
                    : (int?) result.IndexValue;
            }
        }

        protected virtual bool CanSelectBreedOrganisation() {
            return true;
        }

        protected virtual async Task OnSelectBreedOrganisationAsync() {
            // This list is not rebuilt before opening, so its selected marks are the ones computed
            // during initialization.
            var result = await _singlePickerNavigationHandler.LetUserPickSingleAsync(BreedingOrganizationViewModels, VALMELIN.Localizations.Localized.titleBreedingOrganisationPickerHead);
            if (result == null || !result.IsSelected) {
                return;
            }

            // The blank entry clears both the choice and the shown text. Any other item's index is
            // its PrgId, and its MainText is the organisation description.
            if (result.IndexValue == EmptySelectionIndexValue) {
                SelectedBreedingOrganization = null;
                BreedingOrganisationText = string.Empty;

            } else {
                SelectedBreedingOrganization = result.IndexValue;
                BreedingOrganisationText = result.MainText;
            }

            // Raised unconditionally because the setter stays silent when the text is unchanged.
            RaisePropertyChanged(nameof(BreedingOrganisationText));
        }

        /// <summary>
        /// Inconsistent attributes stop the send with an alert. Otherwise the send runs through the
        /// task handler, with the arrival-notification error title.
        /// </summary>
        protected override async Task OnSendNotificationAsync(object obj) {

            if (!IsValidCattleBreedingAttributes()) {
                await _dialog.ShowAlertDialogAsync(IxnoVan.Localizations.Localized.BirthNotif_msgErrorBreedingOrganizationSelection,
                    VALMELIN.Localizations.Localized.msgNotificationResultTitle);
                return;
            }

            await _taskHandler.RunSafeAsync(SendNotificationsAsync(), VALMELIN.Localizations.Localized.msgWriteCattleArrivalBatchNotificationRequestErrorTitle);
        }

        protected virtual bool IsValidCattleBreedingAttributes() {
            var isBreedingOrganizationSet = SelectedBreedingOrganization.HasValue;
            var isHomeFarmSet = HomeFarm.HasValue;

            // && binds tighter than ||, so this is true only when both are set or neither is. For
            // example, an organisation chosen without a home farm gives false, and the alert is
            // shown.
            return !isBreedingOrganizationSet && !isHomeFarmSet || isBreedingOrganizationSet && isHomeFarmSet;
        }

        protected virtual async Task SendNotificationsAsync() {

            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

            // Husbandry comes from the base class, and its dots are removed before parsing, so
            // "12.345" becomes 12345. Text that still has non-digits, or is empty, makes int.Parse
            // throw, and the notification is not sent.
            var arrivalData = new AnimalArrivalData {
                EarTagNumber = EarTagNumber,
                EventDate = EventDate,
                VALMELINNumberOrigin = int.Parse(Husbandry.Replace(".", ""))
            };

            // Null when no breeding attributes apply; the manager receives the arrival data
            // together with that value.
            var writeRequest = await CreateCattleBreedingAttributesWriteRequestAsync();

            await _arrivalNotificationManager.SendNotificationsAsync(arrivalData, writeRequest);

            _dialog.HideWaitDialog();
            await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgNotificationResultSuccessMessage, VALMELIN.Localizations.Localized.msgNotificationResultTitle);
            await _navigator.GoBackAsync();
        }

        protected virtual async Task<CattleBreedingAttributesWriteRequest> CreateCattleBreedingAttributesWriteRequestAsync() {
            // Returns null when there is no membership or when neither value is set. Because send
            // validation already requires both or neither, a call from the send path that passes
            // this check has both values set.
            if (!HasBreedingOrganizationMembership || (!HomeFarm.HasValue && !SelectedBreedingOrganization.HasValue)) {
                return null;
            }

            string manufacturerKey = (await _manufacturerKeyProvider.ProvideAsync()).Key;

            // The creator is the selected VALMELIN number. Without one, the request cannot be built and
            // this throws.
            int creatorValmelinNumber = _appContext.SelectedValmelinNumber ?? throw new InvalidOperationException();

            return new CattleBreedingAttributesWriteRequest {
                EarTagNumber = EarTagNumber,
                ValmelinNumber = creatorValmelinNumber,
                AppName = Localized.applicationName,
                AppVersion = _appInfo.VersionString,
                Lcid = (ushort)Localized.Culture.LCID,
                OperatingSystem = _deviceInfo.Platform.ToString(),
                ManufacturerKey = manufacturerKey,
                IsBreedingOrganizationSet = SelectedBreedingOrganization.HasValue,
                HomeHusbandrySet = HomeFarm.HasValue,
                BreedingOrganization = SelectedBreedingOrganization
            };
        }
    }
}
