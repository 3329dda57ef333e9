/*
 * View model for registering an estrus event for one animal, either alone or together with an
 * insemination. One of two InitializeAsync overloads must run first: one takes an estrus-calendar
 * entry plus the animal, the other only the animal; both set the animal and status text, allow
 * dates up to the current moment and clear the category text. The user chooses a category in a
 * single-item picker, which fills OestrousText; the two enabled flags depend on a date and on that
 * text. Either register command shows a wait dialog, sends ear tag, date and category number to
 * the registration manager through the base class's web-service wrapper, shows any error in an
 * alert and then navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Models;
using IxnoVan.Utilities;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    public class EstrusRegistrationViewModel : ScViewModelBase,
        IInitializableAsync<AnimalData>,
        IInitializableAsync<Tuple<EstrusCalendarData, AnimalData>>, ICattleInfoViewModel
    {
        private readonly ISinglePickerNavigationHandler _singlePicker;
        private readonly IDialog _dialog;
        private readonly IEstrusRegistrationManager _estrusRegistrationManager;
        private readonly INamedNavigation _navigation;

        private AnimalData _cattleData;
        private EstrusCalendarData _estrusCalendarData;
        /// <summary>
        /// Starts at the enum's default value and changes only through a picker choice; neither
        /// InitializeAsync resets it. Both registration calls send it cast to int.
        /// </summary>
        private EstrusCategoryEnum _estrusCategoryEnum;
        private string _currentAnimalStatus;
        private bool _isOnlyEstrusAvailable;
        private DateTime? _estrusDate;
        private DateTime _maxDate;
        private DateTime _minDate;

        private string _oestrousText;
        private AsyncCommand _selectEstrusCategoryCommand;
        private List<IListPickerItem> _estrusCategoryItemList;

        private AsyncCommand _inHeatOnlyCommand;
        private bool _isInHeatOnlyCommandEnabled;
        private AsyncCommand _inHeatOnlyAndInseminationCommand;
        private bool _isInHeatOnlyAndInseminationCommandEnabled;

        public EstrusRegistrationViewModel(INamedNavigation navigation, IDialog dialog,
            IEstrusRegistrationManager estrusRegistrationManager,
            IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            ISinglePickerNavigationHandler singlePicker)
            : base(navigation, dialog, messageHub, openAuthValidationUiHelper)
        {
            _singlePicker = singlePicker ?? throw new ArgumentNullException(nameof(singlePicker));
            _navigation = navigation ?? throw new ArgumentNullException(nameof(navigation));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _estrusRegistrationManager = estrusRegistrationManager ?? throw new ArgumentNullException(nameof(estrusRegistrationManager));
        }

        /// <summary>
        /// Reads _cattleData, so an InitializeAsync call with a non-null animal must come first.
        /// </summary>
        public virtual string EarTagNumber => _cattleData.EarTagNumber;

        public virtual string CattleName => _cattleData.Name;

        public virtual string CattleHistoryState => _currentAnimalStatus;

        /// <summary>
        /// Casts the animal's raw value to the domain enum; C# enum casts do not check range, so an
        /// undefined value passes through as an unnamed member.
        /// </summary>
        public IxnoVan.Domain.Enums.CattleHistoryState CattleHistoryStateEnum => (IxnoVan.Domain.Enums.CattleHistoryState)_cattleData.CattleHistoryState;
        
        public virtual bool IsOnlyEstrusAvailable
        {
            get => _isOnlyEstrusAvailable;
            set
            {
                if (_isOnlyEstrusAvailable == value) return;
                _isOnlyEstrusAvailable = value;
                RaisePropertyChanged(nameof(IsOnlyEstrusAvailable));
            }
        }

        /// <summary>
        /// Also raises both enabled flags, whose getters recompute from the date.
        /// </summary>
        public virtual DateTime? EstrusDate
        {
            get => _estrusDate;
            set
            {
                if (_estrusDate == value) return;
                _estrusDate = value;
                RaisePropertyChanged(nameof(EstrusDate));
                RaisePropertyChanged(nameof(IsInHeatOnlyCommandEnabled));
                RaisePropertyChanged(nameof(IsInHeatOnlyAndInseminationCommandEnabled));
            }
        }

        /// <summary>
        /// Two-digit day and month and four-digit year, separated by dots.
        /// </summary>
        public virtual string DateFormat => "dd.MM.yyyy";

        public virtual DateTime MaxDate
        {
            get => _maxDate;
            set
            {
                if (_maxDate == value) return;
                _maxDate = value;
                RaisePropertyChanged(nameof(MaxDate));
            }
        }

        public virtual DateTime MinDate
        {
            get => _minDate;
            set
            {
                if (_minDate == value) return;
                _minDate = value;
                RaisePropertyChanged(nameof(MinDate));
            }
        }

        public virtual string OestrousText
        {
            get => _oestrousText;
            set
            {
                // Also raises both enabled flags, whose getters depend on this text.
                if (_oestrousText == value) return;
                _oestrousText = value;
                RaisePropertyChanged(nameof(OestrousText));
                RaisePropertyChanged(nameof(IsInHeatOnlyCommandEnabled));
                RaisePropertyChanged(nameof(IsInHeatOnlyAndInseminationCommandEnabled));
            }
        }

        /// <summary>
        /// Always executable; the picker can be opened before any date or category exists.
        /// </summary>
        public virtual ICommand SelectEstrusCategoryCommand =>
            _selectEstrusCategoryCommand ??= new AsyncCommand(ExecSelectCategoryAsync,
                o => true);

        /// <summary>
        /// The list is rebuilt on every call so that the currently chosen category is marked
        /// selected, then copied into SimpleSelectableItemViewModel items for the picker.
        /// </summary>
        protected virtual async Task ExecSelectCategoryAsync(object arg)
        {
            LoadEstrusCategoryList();

            var items = _estrusCategoryItemList
                .Select(item => new SimpleSelectableItemViewModel
                {
                    MainText = item.MainText,
                    DetailText = item.DetailText,
                    IndexValue = item.IndexValue,
                    IsSelected = item.IsSelected
                })
                .ToList();

            var selectedItem = await _singlePicker.LetUserPickSingleAsync(items,
                Localized.lblEstrusCategory);

            // A null result leaves both the category and its text unchanged.
            if (selectedItem == null) return;
            // IndexValue holds the enum's integer value, set in LoadEstrusCategoryList, so it
            // casts straight back.
            _estrusCategoryEnum = (EstrusCategoryEnum)selectedItem.IndexValue;
            OestrousText = LocalizationUtil.GetEstrusCategoryText(_estrusCategoryEnum);
        }

        /// <summary>
        /// One item per (enum, text) pair from LocalizationUtil; exactly those pairs whose enum
        /// equals the current category are marked selected, which before any pick means the default
        /// value. DetailText is not set here, so the picker copy receives its default.
        /// </summary>
        protected virtual void LoadEstrusCategoryList()
        {
            _estrusCategoryItemList = new List<IListPickerItem>();

            foreach (var t in LocalizationUtil.GetEstrusCategoryList())
            {
                var item = new SingleSelectItem
                {
                    MainText = t.Item2,
                    IndexValue = (int)t.Item1,
                    IsSelected = t.Item1 == _estrusCategoryEnum
                };
                _estrusCategoryItemList.Add(item);
            }
        }

        /// <summary>
        /// CanBeExecuted always answers true, so the command itself checks neither date nor
        /// category; the enabled flags are separate bindable properties.
        /// </summary>
        public virtual ICommand InHeatOnlyCommand =>
            _inHeatOnlyCommand ??= new AsyncCommand(ExecInHeatOnlyAsync, CanBeExecuted);

        /// <summary>
        /// RegisterEstrusAsync catches its own exceptions, so the page navigates back even after an
        /// error alert has been shown.
        /// </summary>
        protected virtual async Task ExecInHeatOnlyAsync(object arg)
        {
             await RegisterEstrusAsync(isWithInsemination: false);
             await _navigation.GoBackAsync();
        }

        public virtual bool IsInHeatOnlyCommandEnabled
        {
            // Every read recomputes IsCommandEnabled and overwrites the field, so a value assigned
            // through the setter lasts only until the next read; the setter is useful only for its
            // change event.
            get => _isInHeatOnlyCommandEnabled = IsCommandEnabled();
            set
            {
                if (_isInHeatOnlyCommandEnabled == value) return;
                _isInHeatOnlyCommandEnabled = value;
                RaisePropertyChanged(nameof(IsInHeatOnlyCommandEnabled));
            }
        }
        
        public virtual ICommand InHeatOnlyAndInseminationCommand =>
            _inHeatOnlyAndInseminationCommand ??= new AsyncCommand(ExecInHeatOnlyAndInseminationAsync, CanBeExecuted);

        protected virtual async Task ExecInHeatOnlyAndInseminationAsync(object arg)
        {
            await RegisterEstrusAsync(isWithInsemination: true);
            await _navigation.GoBackAsync();
        }

        /// <summary>
        /// A null EstrusDate falls back to DateTime.Now at the moment of the call. The wait dialog
        /// is hidden on the success path and in each catch, before any alert is shown.
        /// </summary>
        protected virtual async Task RegisterEstrusAsync(bool isWithInsemination)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.msgRegisteringEstrusMessage);

                // The manager call is wrapped in a lambda and handed unevaluated to the base
                // class's OnAccessingWebserviceAsync.
                if (isWithInsemination)
                    await OnAccessingWebserviceAsync(() =>
                        _estrusRegistrationManager.RegisterInseminationAsync(
                            EarTagNumber, EstrusDate ?? DateTime.Now,
                            (int)_estrusCategoryEnum));
                else
                    await OnAccessingWebserviceAsync(() =>
                        _estrusRegistrationManager.RegisterEstrusAsync(EarTagNumber,
                            EstrusDate ?? DateTime.Now,
                            (int)_estrusCategoryEnum));

                _dialog.HideWaitDialog();
            }
            catch (DomainException dex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(dex.Message, dex.ShortDescription);
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message,
                    VALMELIN.Localizations.Localized.titleRegisterEstrusInseminationHead);
            }
        }

        protected virtual bool CanBeExecuted(object arg) => true;

        public virtual bool IsInHeatOnlyAndInseminationCommandEnabled
        {
            get => _isInHeatOnlyAndInseminationCommandEnabled = IsCommandEnabled();
            set
            {
                if (_isInHeatOnlyAndInseminationCommandEnabled == value) return;
                _isInHeatOnlyAndInseminationCommandEnabled = value;
                RaisePropertyChanged(nameof(IsInHeatOnlyAndInseminationCommandEnabled));
            }
        }
        
        /// <summary>
        /// True when a date is set and the text is non-empty. Whitespace counts as filled: for " "
        /// the first check already succeeds, so the second makes no difference. Example: date set,
        /// text "" gives false; date set, a category text gives true.
        /// </summary>
        private bool IsCommandEnabled() =>
            _estrusDate.HasValue && (!string.IsNullOrEmpty(_oestrousText)
                                     || !string.IsNullOrWhiteSpace(_oestrousText));

        public virtual async Task InitializeAsync(
            params Tuple<EstrusCalendarData, AnimalData>[] param)
        {
            // A null first element returns and leaves the previous state in place; an empty array
            // throws IndexOutOfRangeException at the index.
            if (param[0] == null) return;
            var p = param[0];

            _estrusCalendarData = p.Item1;
            // Status text here comes from the calendar entry's breeding status, not from the
            // animal.
            _currentAnimalStatus =
                LocalizationUtil.GetCattleHistoryTranslation(_estrusCalendarData.BreedingStatus);

            _cattleData = p.Item2;

            OestrousText = string.Empty;

            MaxDate = DateTime.Now;
            MinDate = DateTime.MinValue;
            // Written to the field, not the property, so no single events fire;
            // RaiseAllPropertyChanged then notifies every binding at once, including the enabled
            // flags.
            _estrusDate = MaxDate;
            RaiseAllPropertyChanged();
        
            // Awaits an already completed task; the method does no asynchronous work.
            await Task.FromResult(false);
        }

        public virtual async Task InitializeAsync(params AnimalData[] param)
        {
            if (param[0] == null) return;
            // Clears any calendar entry from an earlier initialization of this instance.
            _estrusCalendarData = null;
            _cattleData = param[0];

            OestrousText = string.Empty;
            _currentAnimalStatus = string.Empty;

            // Without a breeding status on the animal the status text stays empty; otherwise its
            // raw value is cast to BreedingStatusEnum for translation.
            if (_cattleData.BreedingStatus.HasValue)
                _currentAnimalStatus = LocalizationUtil.GetCattleHistoryTranslation(
                    (BreedingStatusEnum)_cattleData.BreedingStatus.Value);

            MaxDate = DateTime.Now;
            MinDate = DateTime.MinValue;
            _estrusDate = MaxDate;
            RaiseAllPropertyChanged();

            await Task.FromResult(false);
        }
    }
}
