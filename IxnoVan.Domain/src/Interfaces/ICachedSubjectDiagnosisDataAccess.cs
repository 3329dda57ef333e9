/*
 * Saves subject diagnosis data under an ear tag number and diagnosis id. Updates and deletes take
 * only the data object itself.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICachedSubjectDiagnosisDataAccess
    {
        Task SaveAsync(SubjectDiagnosisData subject, string earTagNumber, long diagnosisId);

        Task UpdateAsync(SubjectDiagnosisData subjectDiagnosisData);

        Task DeleteAsync(SubjectDiagnosisData subjectDiagnosisData);
    }
}
