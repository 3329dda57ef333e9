/*
 * Attempts stock medicine navigation for an animal and its diagnosis, returning no result.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IStockMedicineSelectionHandler
    {
        Task TryNavigateStockMedicineAsync(AnimalData animal, SubjectDiagnosisData subjectDiagnosis);
    }
}
