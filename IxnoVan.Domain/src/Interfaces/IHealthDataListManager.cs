/*
 * Reads health data for an ear tag and the subject diagnosis for an ear tag and diagnosis id. It
 * also asynchronously initializes medications for that same pair.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IHealthDataListManager
    {
        Task<IEnumerable<HealthData>> GetHealthDataListAsync(string earTagNumber);

        Task<SubjectDiagnosisData> GetSubjectDiagnosisDataAsync(string earTagNumber, long diagnosisId);

        Task InitializeMedicationsAsync(string earTagNumber, long diagnosisId);
    }
}
