using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Looks up cattle batch arrivals for a VALMELIN number and a leaving date.
    /// </summary>
    public interface ICattleBatchArrivalQueryManager
    {
        /// <summary>
        /// The leaving date from the origin narrows which arrivals match.
        /// </summary>
        Task<IEnumerable<ICattleBatchArrivalEntity>> GetCattleBatchArrivalAsync(string valmelinNumber, DateTime leavingDate);
    }
}
