/*
 * Lets the user pick the mother's ear tag number from the animals the list manager returns for a
 * given birth date. Each picker entry shows the ear tag number with the animal's name, is numbered
 * by position, and is marked selected when it matches the current number. SelectMotherAsync stores
 * the picked number, or an empty string on cancel, and IsValidMotherEarTagNumber checks it for a
 * non-blank value.
 */
using Taldara.Components.XamarinForms.ListPicker;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
    public class MotherSelection : IMotherSelection
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ICollectionSorter _sorter;
        private readonly IAnimalListManager _animalListManager;

        public MotherSelection(ISinglePickerNavigationHandler singlePickerNavigationHandler,
            IDomainTaskHandler taskHandler,
            ICollectionSorter sorter,
            IAnimalListManager animalListManager)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _taskHandler = taskHandler;
            _sorter = sorter;
            _animalListManager = animalListManager;
        }

        public virtual string SelectedMotherEarTagNumber { get; protected set; }

        /// <summary>
        /// IsNullOrWhiteSpace also covers null and empty, so any blank value counts as invalid.
        /// </summary>
        public virtual bool IsValidMotherEarTagNumber => !string.IsNullOrEmpty(SelectedMotherEarTagNumber) && !string.IsNullOrWhiteSpace(SelectedMotherEarTagNumber);

        public virtual async Task<IMotherSelection> SelectMotherAsync(DateTime birthDate)
        {
            // The birth date is passed through to the list manager, so the offered mothers depend
            // on it.
            var items = await GetMotherViewModelsAsync(birthDate);

            var selectedMother = await _singlePickerNavigationHandler.LetUserPickSingleAsync(items, Localized.titleEarTagNumberMotherPickerHead);

            // A cancelled or unselected pick stores an empty string, which makes
            // IsValidMotherEarTagNumber false.
            SelectedMotherEarTagNumber = selectedMother != null && selectedMother.IsSelected ?
                selectedMother.MainText :
                string.Empty;

            return this;
        }

        protected virtual async Task<IEnumerable<SimpleSelectableItemViewModel>> GetMotherViewModelsAsync(DateTime birthDate)
        {
            // Running position counter for IndexValue. The chosen mother is read from MainText,
            // not from this index.
            var idx = 0;

            // The projection is not materialized, so the indexes are assigned while the picker
            // enumerates the entries.
            return (await _animalListManager.GetMotherEarTagNumbersAsync(birthDate)).Select(m => new SimpleSelectableItemViewModel
            {
                MainText = m.EarTagNumber,
                DetailText = m.Name,
                IndexValue = idx++,
                IsSelected = string.Equals(SelectedMotherEarTagNumber, m.EarTagNumber, StringComparison.Ordinal)
            });
        }
    }
}
