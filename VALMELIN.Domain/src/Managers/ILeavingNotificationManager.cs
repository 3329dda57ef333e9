using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of leaving notification manager
    /// </summary>
    public interface ILeavingNotificationManager
    {
        #region Public Methods

        /// <summary>
        /// Sends the leaving notification asynchronous.
        /// </summary>
        /// <param name="animalLeavingData">The animal leaving data.</param>
        Task SendLeavingNotificationAsync(AnimalLeavingData animalLeavingData);
        #endregion Public Methods
    }
}
