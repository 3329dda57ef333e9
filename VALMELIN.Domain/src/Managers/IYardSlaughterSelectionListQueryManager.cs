using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of yard slaughter seection list query manager
    /// </summary>
    public interface IYardSlaughterSelectionListQueryManager
    {
        /// <summary>
        /// Gets the ear tag list by yard slaughter selection asynchronous query.
        /// </summary>
        /// <param name="slaughterDate">The slaughter date.</param>
        /// <param name="valmelinNumber">The VALMELIN number.</param>
        Task<IEnumerable<EarTagSlaughterSelectionValue>> GetEarTagListAsync(DateTime slaughterDate, int valmelinNumber);
    }
}
