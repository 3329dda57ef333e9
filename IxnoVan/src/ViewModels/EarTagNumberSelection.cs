/*
 * Lets the user pick an ear tag number from the animal list. The tags are loaded through the
 * domain task handler with a wait message, and duplicate numbers are merged into one picker entry
 * each. The current number is marked as selected, and the picked entry's text becomes
 * SelectedEarTagNumber, which IsValidEarTagNumber then checks for a non-blank value.
 */
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using System;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.ViewModels;

namespace IxnoVan.ViewModels
{
    public class EarTagNumberSelection : IEarTagNumberSelection
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IAnimalListManager _animalListManager;

        public EarTagNumberSelection(ISinglePickerNavigationHandler singlePickerNavigationHandler,
            IDomainTaskHandler domainTaskHandler,
            IAnimalListManager animalListManager)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _domainTaskHandler = domainTaskHandler;
            _animalListManager = animalListManager;
        }

        public virtual string SelectedEarTagNumber { get; set; }

        /// <summary>
        /// IsNullOrWhiteSpace also covers null and empty, so any blank value counts as invalid.
        /// </summary>
        public virtual bool IsValidEarTagNumber => !string.IsNullOrEmpty(SelectedEarTagNumber) && !string.IsNullOrWhiteSpace(SelectedEarTagNumber);

        public virtual async Task<IEarTagNumberSelection> SelectEarTagNumberAsync()
        {
            var earTags = await _domainTaskHandler.RunSafeAsync(_animalListManager.GetEarTagNumbersAsync(true), Localized.titleEarTagNumberPickerHead, Localized.lblWait);

            // A null result from the task handler is treated as no ear tags, so the picker opens
            // with no entries.
            var eartagsList = earTags?.ToList();

            if (eartagsList == null)
            {
                eartagsList = new System.Collections.Generic.List<EarTagData>();
            }

            // Running position counter for IndexValue. The chosen number is later read from
            // MainText, not from this index.
            var idx = 0;

            // Grouping by number merges repeats. Example: tags A, B, A give two entries, A with
            // index 0 and B with index 1. The query is not materialized, so the indexes are
            // assigned while the picker enumerates it.
            var vms = from e in eartagsList
                group e by e.EarTagNumber
                into eartagNumber
                select new SimpleSelectableItemViewModel
                {
                    MainText = eartagNumber.Key,
                    IsSelected = SelectedEarTagNumber == eartagNumber.Key,
                    IndexValue = idx++
                };

            var selected = await _singlePickerNavigationHandler.LetUserPickSingleAsync(vms, Localized.titleEarTagNumberPickerHead);

            // Unlike the other pickers, IsSelected is not checked here. Cancelling stores an empty
            // string, which makes IsValidEarTagNumber false.
            SelectedEarTagNumber = selected?.MainText ?? string.Empty;

            return this;
        }
    }
}
