/*
 * Writes cached health data, with every call taking an ear tag number: save a record, clear one
 * animal's entries, or delete one diagnosis by id. Reads go through ICachedHealthDataProvider.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICachedHealthDataAccess
    {
        Task SaveAsync(HealthData healthData, string earTagNumber);
        Task ClearAsync(string earTagNumber);
        Task DeleteDiagnosisDataAsync(string earTagNumber, long diagnosisId);
    }
}
