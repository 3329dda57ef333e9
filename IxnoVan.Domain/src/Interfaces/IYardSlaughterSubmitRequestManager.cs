using System;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Manager for YardSlaughter related submits
    /// </summary>
    public interface IYardSlaughterSubmitRequestManager
    {
        /// <summary>
        /// Submits a mass yard slaughter notification
        /// </summary>
        /// <param name="slaughterDate">Slaughter date</param>
        /// <param name="earTagNumber">Eartag number</param>
        /// <param name="valmelinNumber">VALMELIN Number</param>
        /// <returns>Returns the Task</returns>
        Task SubmitNotificationAsync(DateTime slaughterDate, string earTagNumber, int? valmelinNumber);
    }
}
