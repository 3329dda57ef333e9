/*
 * Asynchronously returns the health data list for one ear tag number.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IHealthDataProvider
    {
        Task<IEnumerable<HealthData>> GetListAsync(string earTagNumber);
    }
}
