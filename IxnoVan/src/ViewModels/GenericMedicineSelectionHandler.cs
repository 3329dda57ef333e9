/*
 * Opens the other-medicine page for a chosen medication entry. SelectMedicineAsync bundles the
 * animal, diagnosis, selected medication item and recently used medicines into one navigation
 * argument, then awaits navigation to "Page-OtherMedicine".
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public class GenericMedicineSelectionHandler : IGenericMedicineSelectionHandler
    {
        private readonly INamedNavigation _navigator;

        public GenericMedicineSelectionHandler(INamedNavigation navigator)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
        }

        public virtual async Task SelectMedicineAsync(IEnumerable<OtherMedicineData> lastUsedMedicines,
            MedicationListItemData selectedMedicationListItem,
            AnimalData animalInfo,
            SubjectDiagnosisData subjectDiagnosisData)
        {
            // The tuple order is animal, diagnosis, selected item, last-used medicines, not the
            // parameter order, so the receiving page has to read Item1 to Item4 in that order.
            var args = new Tuple<AnimalData,
                SubjectDiagnosisData,
                MedicationListItemData,
                IEnumerable<OtherMedicineData>>(animalInfo, subjectDiagnosisData, selectedMedicationListItem, lastUsedMedicines);

            await _navigator.GoToAsync("Page-OtherMedicine", args);
        }
    }
}
