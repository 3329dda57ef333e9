/*
 * Holds the medicine list filter. It lets the user pick one filter from the manager's list and
 * recomputes FilteredMedications from the item view-model list. SelectedFilterValue carries the
 * state between calls and starts at index 0, which yields every item. PreFilterMedicationsAsync
 * reapplies the current filter without asking the user.
 */
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Localizations;
using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan.ViewModels
{
    public class SearchMedicineFilteringHandler : ISearchMedicineFilteringHandler
    {
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ISearchMedicineListManager _manager;
        private readonly ISearchMedicineItemViewModelList _itemViewModelList;
        private readonly ISinglePickerNavigationHandler _singlePicker;

        /// <summary>
        /// Starts empty and is replaced, not updated, by each SelectFilterAsync.
        /// </summary>
        public virtual IEnumerable<SearchMedicineListItemViewModel> FilteredMedications { get; set; } = new List<SearchMedicineListItemViewModel>();

        public virtual SelectedFilterValue SelectedFilterValue { get; set; } = new SelectedFilterValue(0, Localized.medicationListFilterItem0);


        public SearchMedicineFilteringHandler(IDomainTaskHandler taskHandler, ISearchMedicineListManager manager, ISearchMedicineItemViewModelList itemViewModelList, ISinglePickerNavigationHandler singlePicker)
        {
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _itemViewModelList = itemViewModelList ?? throw new ArgumentNullException(nameof(itemViewModelList));
            _singlePicker = singlePicker ?? throw new ArgumentNullException(nameof(singlePicker));
        }

        public virtual async Task SelectFilterAsync()
        {
            // Each filter becomes a picker item, pre-selected when its index equals the current
            // one, so the picker opens on the active filter.
            var items = (await _taskHandler.RunSafeAsync(_manager.GetMedicationFilterListAsync(), Localized.titleSearchMedicine))
                .Select(filter => new SimpleSelectableItemViewModel
                {
                    IndexValue = filter.Index,
                    MainText = filter.Description,
                    IsSelected = SelectedFilterValue.Index == filter.Index
                }).ToList();

            // A null pick falls back to an item built from the current filter, so the selection
            // stays as it was; a null current index becomes 0 here.
            SimpleSelectableItemViewModel selectedItem = await _singlePicker.LetUserPickSingleAsync(items, Localized.titleSearchMedicine) ?? new SimpleSelectableItemViewModel
            {
                IndexValue = SelectedFilterValue.Index ?? 0,
                MainText = SelectedFilterValue.Description,
                IsSelected = true
            };

            SelectedFilterValue = new SelectedFilterValue(selectedItem.IndexValue, selectedItem.MainText);

            // This runs even when the pick fell back, so FilteredMedications reflects the item
            // list as it is at this moment.
            FilteredMedications = PreFilterMedications(selectedItem.IndexValue);
        }

        public virtual Task<IEnumerable<SearchMedicineListItemViewModel>> PreFilterMedicationsAsync()
        {
            return Task.FromResult(PreFilterMedications(SelectedFilterValue.Index));
        }

        private IEnumerable<SearchMedicineListItemViewModel> PreFilterMedications(int? index)
        {
            // Stays an empty list for any index other than null, 0, 1 and 2.
            IEnumerable<SearchMedicineListItemViewModel> viewModelsToBeFiltered = new List<SearchMedicineListItemViewModel>();

            switch (index)
            {
                case null:
                case 0:
                    // Returns the Values sequence itself rather than a filtered list.
                    viewModelsToBeFiltered = _itemViewModelList.Values;
                    break;
                case 1:
                    // Items whose IsSwissMedic is null match neither 1 nor 2. For example, items
                    // flagged true, false and null give one item for 1, one for 2 and all three
                    // for 0.
                    viewModelsToBeFiltered = _itemViewModelList.Values.Where(itemViewModel => itemViewModel.IsSwissMedic.HasValue && itemViewModel.IsSwissMedic.Value).ToList();
                    break;
                case 2:
                    viewModelsToBeFiltered = _itemViewModelList.Values.Where(med => med.IsSwissMedic.HasValue && !med.IsSwissMedic.Value).ToList();
                    break;
            }

            return viewModelsToBeFiltered;
        }
    }
}
