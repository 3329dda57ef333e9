using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of cattle batch arrival submit request manager
    /// </summary>
    public interface ICattleBatchArrivalSubmitRequestManager
    {
        /// <summary>
        /// Submits the cattle batch arrival asynchronous.
        /// </summary>
        /// <param name="earTagNumbers">The ear tag numbers.</param>
        /// <param name="arrivalDate">The arrival date.</param>
        /// <param name="originHusbandry">The origin husbandry.</param>
        Task SubmitCattleBatchArrivalAsync(IEnumerable<string> earTagNumbers, DateTime arrivalDate, string originHusbandry);
    }
}
