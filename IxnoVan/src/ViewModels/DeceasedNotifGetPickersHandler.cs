/*
 * Builds the list of picker items for choosing an animal's ear tag. GetPickerItemsAsync reads the
 * animals held by the currently selected cattle list and converts each one to AnimalData. It hands
 * them to CattleListToObservableSortedCollection, which orders them with the sorter's
 * MainNumberComparison. Each sorted animal then becomes a SimpleSelectableItemViewModel through
 * the factory. The ear tag passed in goes to the factory, so the matching item comes back marked
 * as selected.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Utilities;
using VALMELIN.Domain.DataObjects;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using Taldara.Components.XamarinForms.Extensions;

namespace IxnoVan.ViewModels
{
    public partial class DeceasedNotifGetPickersHandler : IDeceasedNotifGetPickersHandler
    {
        private readonly ICurrentlySelectedCattleList _currentlySelectedCattleList;
        private readonly ICollectionSorter _sorter;
        private readonly ISimpleSelectableItemViewModelFactory _selectableItemViewModelFactory;

        public DeceasedNotifGetPickersHandler(ICurrentlySelectedCattleList currentlySelectedCattleList
                                                , ICollectionSorter sorter
                                                , ISimpleSelectableItemViewModelFactory selectableItemViewModelFactory)
        {
            // All three dependencies are required, so a null argument fails construction at once
            // rather than at the first picker request.
            _currentlySelectedCattleList = currentlySelectedCattleList ?? throw new ArgumentNullException(nameof(currentlySelectedCattleList));
            _selectableItemViewModelFactory = selectableItemViewModelFactory ?? throw new ArgumentNullException(nameof(selectableItemViewModelFactory));
            _sorter = sorter ?? throw new ArgumentNullException(nameof(sorter));
        }

        public virtual async Task<IEnumerable<SimpleSelectableItemViewModel>> GetPickerItemsAsync(string currentSelectedEartag)
        {
            // Sorting materializes the animals with ToList, so the items reflect the cattle list
            // as it is at the moment of the call.
            var observableCattleList = CattleListToObservableSortedCollection(_currentlySelectedCattleList.CurrentCattleList.Select(c => c.ToAnimalDataObject()));
            return CattleListToPickerItems(observableCattleList, currentSelectedEartag);
        }

        /// <summary>Sorts the animals by ear tag number (main number).</summary>
        protected virtual ObservableCollection<AnimalData> CattleListToObservableSortedCollection(IEnumerable<AnimalData> animals)
            => animals.ToList().GetSortedCollection(_sorter.MainNumberComparison);

        protected virtual IEnumerable<SimpleSelectableItemViewModel> CattleListToPickerItems(IEnumerable<AnimalData> animObservable
                                                                                                , string earTagNumber)
        {
            // ToList builds the view models once, so a caller that enumerates the result several
            // times reuses the same instances instead of calling the factory again.
            return animObservable.Select(animalData => _selectableItemViewModelFactory
                                                .Create(animalData
                                                        , earTagNumber)).ToList();
        }
    }
}
