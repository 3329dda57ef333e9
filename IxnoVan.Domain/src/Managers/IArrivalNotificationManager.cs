using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Handles the sending of the arrival notifications related to the HIT service
    /// </summary>
    public interface IArrivalNotificationManager : VALMELIN.Domain.Managers.IArrivalNotificationManager
    {
        /// <summary>
        /// Sends the arrival notification with the given transfer requests to the HIT Service
        /// </summary>
        /// <param name="animalArrivalData">Animal arrival data to send</param>
        /// <param name="cattleBreedingAttributesWriteRequest">Cattle breeding attribute write request to send for SG</param>
        /// <returns>Returns the task</returns>
        Task SendNotificationsAsync(AnimalArrivalData animalArrivalData, CattleBreedingAttributesWriteRequest cattleBreedingAttributesWriteRequest);
    }
}
