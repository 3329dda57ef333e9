using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Handles to send notifications for swine arrivals with required registering
    /// services
    /// </summary>
    public interface ISwineArrivalNotificationSubmitManager
    {
        /// <summary>
        /// Sends a notification to HIT service for swine arrivals
        /// </summary>
        /// <param name="submitSwineArrivalNotification">Submit swine arrival entity</param>
        /// <returns>Returns task</returns>
        Task SubmitSwineArrivalNotificationRequestAsync(ISwineArrivalNotificationEntity submitSwineArrivalNotification);

        /// <summary>
        /// Registers the swine arrival to Label base service
        /// </summary>
        /// <param name="submitSwineArrivalNotification">Required param</param>
        /// <returns>Returns task</returns>
        Task RegisterLabelBaseSwineArrivalAsync(ISwineArrivalNotificationEntity submitSwineArrivalNotification, int labelBaseProfileKey);
    }
}
