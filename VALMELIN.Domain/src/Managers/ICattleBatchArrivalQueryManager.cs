using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of cattle batch arrival query manager
    /// </summary>
    public interface ICattleBatchArrivalQueryManager
    {
        /// <summary>
        /// Gets the cattle batch arrival asynchronous.
        /// </summary>
        /// <param name="valmelinNumber">The VALMELIN number.</param>
        /// <param name="leavingDate">The leaving date.</param>
        Task<IEnumerable<ICattleBatchArrivalEntity>> GetCattleBatchArrivalAsync(string valmelinNumber, DateTime leavingDate);
    }
}
