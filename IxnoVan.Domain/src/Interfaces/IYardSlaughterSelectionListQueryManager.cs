using IxnoVan.Domain.DataObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Manager for YardSlaughterSelectionList related query operations
    /// </summary>
    public interface IYardSlaughterSelectionListQueryManager
    {
        /// <summary>
        /// Gets the cattle list 
        /// </summary>
        /// <param name="slaughterDate">Slaughter date</param>
        /// <returns>Task of IEnumerable</returns>
        Task<IEnumerable<ICattleEntity>> GetCattleListAsync(DateTime slaughterDate);
    }
}
