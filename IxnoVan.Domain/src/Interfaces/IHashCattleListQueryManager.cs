/*
 * Asynchronously returns the hash cattle list as cattle entities, taking no arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IHashCattleListQueryManager
    {
        Task<IEnumerable<ICattleEntity>> GetCattleListAsync();
    }
}
