using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Interface of EarTagLoss notification manager
    /// </summary>
    public interface IEarTagLossNotificationManager
    {
        /// <summary>
        /// Sends the EarTagLoss notification for cows asynchronous.
        /// </summary>
        /// <param name="earTagLossCollection">The EarTagLoss collection.</param>
        Task<string> SendEarTagLossNotificationForCows(IEnumerable<EarTagLoss> earTagLossCollection);
    }
}
