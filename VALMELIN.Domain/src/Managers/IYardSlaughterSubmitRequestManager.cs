using System;
using System.Threading.Tasks;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of yard slaughter submit request manager
    /// </summary>
    public interface IYardSlaughterSubmitRequestManager
    {
        /// <summary>
        /// Submits the notification asynchronous.
        /// </summary>
        /// <param name="slaughterDate">The slaughter date.</param>
        /// <param name="earTagNumber">The ear tag number.</param>
        /// <param name="valmelinNumber">The VALMELIN number.</param>
        Task SubmitNotificationAsync(DateTime slaughterDate, string earTagNumber, int valmelinNumber);
    }
}
