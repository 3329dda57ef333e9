using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// The deceased notification manager interface
    /// </summary>
    public interface IDeceasedNotificationManager
    {
        /// <summary>
        /// Submits a deceased notification asynchronously.
        /// </summary>
        /// <param name="deceasedNotification">The deceased notification.</param>
        Task SaveAsync(DeceasedNotificationData deceasedNotification);

        /// <summary>
        /// Gets the ear tag numbers.
        /// </summary>
        /// <param name="isOnlyAvailable">if set to <c>true</c> [is only available].</param>
        /// <returns></returns>
        Task<IEnumerable<EarTagData>> GetEarTagNumbersAsync(bool isOnlyAvailable);
    }
}
