using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// IxnoVan related extension to the LeavingNotificationManager
    /// </summary>
    public interface ISCLeavingNotificationManager
    {
        /// <summary>
        /// Sends notification to HIT webservice to create animal leaving (abgang)
        /// </summary>
        /// <param name="animalLeavingAggregateEntity">Aggregate entity</param>
        /// <returns>Returns the Task</returns>
        Task SendLeavingNotificationAsync(AnimalLeavingAggregateEntity animalLeavingAggregateEntity);
    }
}
