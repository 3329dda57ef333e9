/*
 * Picks a medicine given recently used medicines, the current medication list entry, the animal
 * and its diagnosis, returning no result.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IGenericMedicineSelectionHandler
    {
        Task SelectMedicineAsync(IEnumerable<OtherMedicineData> lastUsedMedicines, MedicationListItemData selectedMedicationListItem, AnimalData animalInfo, SubjectDiagnosisData subjectDiagnosisData);
    }
}
