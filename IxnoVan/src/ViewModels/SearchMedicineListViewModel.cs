/*
 * Backs the medicine search page. It is initialized with compendium or stock data through the
 * initialization handler and shows the items as FilteredMedications. The list is narrowed by a
 * text query or by a filter chosen through the filtering handler, and a tapped item is passed to
 * the selection handler. Each path that changes the list replaces the whole ObservableCollection
 * instead of editing it in place. After initialization and after a filter change, MedicineName is
 * reset to an empty string.
 */
using Taldara.Components;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public class SearchMedicineListViewModel : ViewModelAbs,
                                               IInitializableAsync<System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.CompendiumData>>,
                                               IInitializableAsync<System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.StockMedicationListItemData>>,
                                               IFilterSearcher,
                                               ISelectableMedicineItem
    {
        private readonly ISearchMedicineSelectionHandler      _selectionHandler;
        private readonly ISearchMedicineInitializationHandler _initializationHandler;
        private readonly ISearchMedicineFilteringHandler      _filteringHandler;

        private ObservableCollection<SearchMedicineListItemViewModel> _filteredMedications;
        private string                    _medicineName;

        private AsyncCommand _clearFilterCommand;
        private AsyncCommand _selectFilterCommand;

        public SearchMedicineListViewModel(ISearchMedicineSelectionHandler selectionHandler,
                                           ISearchMedicineInitializationHandler initializationHandler,
                                           ISearchMedicineFilteringHandler filteringHandler)
        {
            _selectionHandler      = selectionHandler ?? throw new ArgumentNullException(nameof(selectionHandler));
            _filteringHandler      = filteringHandler ?? throw new ArgumentNullException(nameof(filteringHandler));
            _initializationHandler = initializationHandler ?? throw new ArgumentNullException(nameof(initializationHandler));
            _clearFilterCommand = new AsyncCommand(OnClearFilterAsync, CanClearFilter);
            _selectFilterCommand = new AsyncCommand(OnSelectFilterAsync, CanSelectFilter);
        }
        
        /// <summary>
        /// Returns an empty string when the filtering handler has no selected filter.
        /// </summary>
        public virtual string SelectedFilterDescription => _filteringHandler.SelectedFilterValue?.Description ?? string.Empty;
        /// <summary>
        /// A null Index gives 0.
        /// </summary>
        public virtual int SelectedFilterIndex => _filteringHandler.SelectedFilterValue.Index.GetValueOrDefault();

        public virtual ObservableCollection<SearchMedicineListItemViewModel> FilteredMedications
        {
            get => _filteredMedications;
            // Raises change notification on every set, even when the same collection is assigned
            // again.
            set
            {
                _filteredMedications = value;
                RaisePropertyChanged(nameof(FilteredMedications));
            }
        }

        public virtual string MedicineName
        {
            get => _medicineName;
            // Set from the base class stores the text; the clear command and each load reset it to
            // empty.
            set => Set(ref _medicineName, value);
        }
        
        public virtual string ClearIcon => "\uF12D";
        public virtual string EnterIcon => "\uF002";
        public virtual string FilterIcon => "\uF0B0";
        
        public virtual ICommand ClearFilterCommand
        {
            get
            {
                // Returns the instance the constructor created; ??= builds a new one only if the
                // field is null.
                return _clearFilterCommand ??= new AsyncCommand(OnClearFilterAsync,
                                                                CanClearFilter);
            }
        }
        protected virtual bool CanClearFilter(object arg) => true;
        protected virtual async Task OnClearFilterAsync(object arg)
        {
            // Only the text is cleared; the list is not filtered again here.
            MedicineName = string.Empty;
            
            await Task.CompletedTask;
        }
     
        public virtual ICommand SelectFilterCommand
        {
            get
            {
                return _selectFilterCommand ??= new AsyncCommand(OnSelectFilterAsync,
                                                                 CanSelectFilter);
            }
        }
        protected virtual bool CanSelectFilter(object arg) => true;
        /// <summary>
        /// Awaits the handler's filter selection, then copies its FilteredMedications. It raises
        /// both filter properties because they are computed from the handler and have no setters
        /// that would notify.
        /// </summary>
        protected virtual async Task OnSelectFilterAsync(object arg)
        {
            await _filteringHandler.SelectFilterAsync();
            
            FilteredMedications = new ObservableCollection<SearchMedicineListItemViewModel>(_filteringHandler.FilteredMedications);
            
            RaisePropertyChanged(nameof(SelectedFilterDescription));
            RaisePropertyChanged(nameof(SelectedFilterIndex));
            
            MedicineName = string.Empty;
        }

        public virtual async Task InitializeAsync(params System.Collections.Generic.IEnumerable<CompendiumData>[] param)
        {
            // Returns without changes when the argument array or its first element is null; only
            // the first element is used.
            if (param?[0] == null)
            {
                return;
            }
            
            await _initializationHandler.InitializeSearchMedicineListItemsAsync(param[0]);

            // Copying into a new ObservableCollection enumerates the handler's Medications once,
            // which fixes the item instances the page binds to.
            FilteredMedications = new ObservableCollection<SearchMedicineListItemViewModel>(_initializationHandler.Medications);

            MedicineName = string.Empty;
        }

        /// <summary>
        /// Same flow as the compendium overload, for stock medication items.
        /// </summary>
        public virtual async Task InitializeAsync(params System.Collections.Generic.IEnumerable<StockMedicationListItemData>[] param)
        {
            if (param?[0] == null) 
            {
                return;
            }
            
            await _initializationHandler.InitializeSearchMedicineListItemsAsync(param[0]);

            FilteredMedications = new ObservableCollection<SearchMedicineListItemViewModel>(_initializationHandler.Medications);

            MedicineName = string.Empty;
        }

        public virtual async Task SelectMedicineAsync(object arg)
        {
            // Arguments that are not item view models are ignored.
            if (arg is SearchMedicineListItemViewModel itemViewModel) 
            {
                await _selectionHandler.NotifyMedicineSelectionAsync(itemViewModel);
            }
        }

        public virtual async Task FilterSearchAsync(string query)
        {
            // Every search starts from the handler's pre-filtered items, so a query narrows the
            // filter result, not the list currently shown.
            var items = await _filteringHandler.PreFilterMedicationsAsync();

            // IsValidString is an extension; when it rejects the query, all pre-filtered items are
            // shown.
            if (!query.IsValidString())
            {
                FilteredMedications =  new ObservableCollection<SearchMedicineListItemViewModel>(items);

                return;
            }

            // Case-insensitive substring match: the query "asp" matches "Aspirin" because IndexOf
            // returns 0. An item with a null name gives a null comparison result, which is false,
            // so that item is dropped.
            var filteredItems = items.Where(item => item.MedicineName?.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0);

            FilteredMedications = new ObservableCollection<SearchMedicineListItemViewModel>(filteredItems);
        }
    }
}
