/*
 * Drives a herd fertility screen: the user picks an animal selection type from a single-choice
 * picker, then runs a calculation whose result becomes a chart config and an info text.
 * Initialization and each AnimalListValmelinNumberChanged message reset the selection to
 * AllFemale, clear the chart and info text, and recompute AvailableFunctionality from the app
 * context. The calculation queries the fertility query manager with the current selection inside
 * the domain task handler. When the result has no data, an alert is shown instead of a chart.
 * Disposing unsubscribes this instance from the message hub once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.ChartJS.Models;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using HerdFertilityAnimalSelectionType = IxnoVan.Domain.Enums.HerdFertilityQueryType;

namespace IxnoVan.ViewModels
{
    public class HerdFertilityViewModel : ViewModelAbs, IHerdFertilityViewModel, Taldara.Components.IInitializableAsync, IDisposable
    {
        private readonly IDialog _dialog;
        private readonly Taldara.Components.ComponentMessaging.IMessageHub _messageHub;
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IAppContext _appContext;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IHerdFertilityQueryManager _herdFertilityQueryManager;

        private string _selectedAnimalTypeText;
        private AsyncCommand _selectAnimalTypeCommand;
        private AsyncCommand _calculateCommand;
        private HerdFertilityAnimalSelectionType _selectedAnimalType;
        private ChartViewConfig _chartConfig;
        private string _infoText;
        private bool _availableFunctionality;

        /// <summary>
        /// Guards Dispose so the hub unsubscribe runs once. The first call sets it to false, and
        /// later calls then return at once.
        /// </summary>
        private bool _disposeEventMessages = true;

        public HerdFertilityViewModel(
            IDialog dialog,
            Taldara.Components.ComponentMessaging.IMessageHub messageHub,
            IDomainTaskHandler domainTaskHandler,
            IAppContext appContext,
            ISinglePickerNavigationHandler singlePickerNavigationHandler,
            IHerdFertilityQueryManager herdFertilityQueryManager)
        {
            _dialog = dialog;
            _messageHub = messageHub;
            _domainTaskHandler = domainTaskHandler;
            _appContext = appContext;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _herdFertilityQueryManager = herdFertilityQueryManager;

            // The subscription lasts until Dispose, so the hub keeps calling this instance on
            // every message until it is disposed.
            _messageHub.Subscribe<AnimalListValmelinNumberChanged>(OnValmelinNumberChangedAsync);
        }

        protected virtual async Task OnValmelinNumberChangedAsync(AnimalListValmelinNumberChanged arg)
        {
            ResetToDefaultValues();

            // Enable button if not a guest and have at least one husbandry with cattle
            AvailableFunctionality = !_appContext.IsUserGuest && _appContext.HasHusbandryWithCattle;

            // The null-conditional calls skip commands that have not been built yet, since both
            // commands are only created on the first read of their properties.
            _selectAnimalTypeCommand?.RaiseCanExecuteChanged();

            _calculateCommand?.RaiseCanExecuteChanged();

            // The method does no asynchronous work itself; it awaits an already completed task
            // only to satisfy the Task-returning signature.
            await Task.CompletedTask;
        }

        public virtual string SelectedAnimalTypeText
        {
            get => _selectedAnimalTypeText;
            set => Set(ref _selectedAnimalTypeText, value);
        }

        public virtual string InfoText
        {
            get => _infoText;
            set => Set(ref _infoText, value);
        }

        public virtual bool AvailableFunctionality
        {
            get => _availableFunctionality;
            set => Set(ref _availableFunctionality, value);
        }

        protected virtual HerdFertilityAnimalSelectionType SelectedAnimalType
        {
            get => _selectedAnimalType;
            set
            {
                // A repeated equal value returns early, so neither SelectedAnimalTypeText nor the
                // change notification is refreshed in that case.
                if (value == _selectedAnimalType) 
                    return;

                _selectedAnimalType = value;
                SelectedAnimalTypeText = _selectedAnimalType.LocalizedString();
                RaisePropertyChanged(nameof(SelectedAnimalType));
            }
        }

        public virtual ChartViewConfig ChartConfig
        {
            get => _chartConfig;
            set => Set(ref _chartConfig, value);
        }

        #region Select Animal Type

        public virtual ICommand SelectAnimalTypeCommand => _selectAnimalTypeCommand ?? (_selectAnimalTypeCommand = new AsyncCommand(SelectAnimalTypeAsync, CanSelectAnimalType));

        protected virtual bool CanSelectAnimalType()
        {
            return true;
        }

        protected virtual async Task SelectAnimalTypeAsync()
        {
            var selectedAnimalTypePicker =
                await _singlePickerNavigationHandler.LetUserPickSingleAsync(GetSelectionPickers(), Localized.titleHerdFertility);

            // A cancelled picker returns null. The selection, the current chart and info text
            // stay. Only a real pick clears them.
            if (selectedAnimalTypePicker == null)
                return;
            else
            {
                // IndexValue holds the enum's integer value set in GetSelectionPickers, so the
                // cast maps back to the picked type. The chart and info text are then cleared so
                // results for an earlier type are not shown under the new selection.
                SelectedAnimalType = (HerdFertilityAnimalSelectionType) selectedAnimalTypePicker.IndexValue;
                ChartConfig = new ChartViewConfig();
                InfoText = string.Empty;
            }
        }

        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetSelectionPickers()
        {
            IEnumerable<SimpleSelectableItemViewModel> items = new List<SimpleSelectableItemViewModel>();

            // Aggregate runs the lambda once per enum value, in Enum.GetValues order, and chains
            // each new item onto the empty seed list with Append. Each item is built during this
            // call, so IsSelected reflects SelectedAnimalType as it is now.
            items = Enum.GetValues(typeof(HerdFertilityAnimalSelectionType))
                .Cast<HerdFertilityAnimalSelectionType>()
                .Aggregate(items, (current, type) =>
                    current.Append(new SimpleSelectableItemViewModel
                    {
                        MainText = type.LocalizedString(),
                        IndexValue = (int) type,
                        IsSelected = type == SelectedAnimalType
                    }));

            return items;
        }

        #endregion

        #region Calculate

        public virtual ICommand CalculateCommand => _calculateCommand ?? (_calculateCommand = new AsyncCommand(CalculateAsync, CanCalculate));

        protected virtual bool CanCalculate()
        {
            return true;
        }

        protected virtual Task CalculateAsync()
        {
            // ArrangeChartsAsync is invoked here and runs up to its first await before
            // RunSafeAsync gets the resulting task together with the title and calculating
            // message.
            return _domainTaskHandler.RunSafeAsync(ArrangeChartsAsync(), Localized.titleHerdFertility, Localized.msgHerdCalculating);
        }

        protected virtual async Task ArrangeChartsAsync()
        {
            var chartData = await _herdFertilityQueryManager.GetHerdFertilityAsync(SelectedAnimalType);

            // With no data, ChartConfig and InfoText keep their current values. After a fresh pick
            // or a reset these are already an empty chart and empty text.
            if (chartData.HasNoData)
            {
                await _dialog.ShowAlertDialogAsync(Localized.msgHerdFertilityNoData, Localized.titleHerdFertility);
                return;
            }

            // InfoText is set only after a chart with data has been assigned, so the info text
            // never appears beside an empty chart from this path.
            ChartConfig = new HerdFertilityChartViewConfig(chartData);

            InfoText = Localized.lblHerdFertilityInfoText;
        }
        #endregion

        #region Initialize

        public virtual async Task InitializeAsync()
        {
            // Same steps as the message handler, so a first load and a changed number leave the
            // screen in the same state.
            ResetToDefaultValues();

            // Enable button if not a guest and have at least one husbandry with cattle
            AvailableFunctionality = !_appContext.IsUserGuest && _appContext.HasHusbandryWithCattle;

            _selectAnimalTypeCommand?.RaiseCanExecuteChanged();
            
            _calculateCommand?.RaiseCanExecuteChanged();

            await Task.CompletedTask;
        }
        #endregion

        protected virtual void ResetToDefaultValues()
        {
            SelectedAnimalType = HerdFertilityAnimalSelectionType.AllFemale;
            // If the selection already equals AllFemale, the setter returns early and leaves the
            // text untouched. Setting it here covers that case, for example a first call while the
            // text is still null.
            SelectedAnimalTypeText = SelectedAnimalType.LocalizedString();
            ChartConfig = new ChartViewConfig();
            InfoText = string.Empty;
        }

        #region IDisposable Support

        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is not read, so both disposal paths only perform the single
            // unsubscribe.
            if (!_disposeEventMessages) 
                return;

            _messageHub.Unsubscribe<AnimalListValmelinNumberChanged>(this);
            _disposeEventMessages = false;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
