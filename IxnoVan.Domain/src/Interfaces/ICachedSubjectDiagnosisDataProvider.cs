/*
 * Reads the cached subject diagnosis data for one ear tag number and diagnosis id.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICachedSubjectDiagnosisDataProvider
    {
        Task<SubjectDiagnosisData> GetAsync(string earTagNumber, long diagnosisId);
    }
}
