/*
 * Asynchronously returns the cattle label base values as a list, taking no arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICattleLabelBaseDataQueryManager
    {
        Task<IEnumerable<CattleLabelBaseValue>> GetCattleLabelBaseValueListAsync();
    }
}
