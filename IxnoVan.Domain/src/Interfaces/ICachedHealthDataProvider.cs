/*
 * Reads the cached health data list for one ear tag number; it is the read side of
 * ICachedHealthDataAccess.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICachedHealthDataProvider
    {
        Task<IEnumerable<HealthData>> GetListAsync(string earTagNumber);
    }
}
