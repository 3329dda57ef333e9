using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface for deathbirth notification manager
    /// </summary>
    public interface IDeathBirthNotificationManager
    {
        /// <summary>
        /// Submits the deathbirth notification asynchronous.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="deformationKey">The deformation key.</param>
        Task<string> SubmitDeathBirthNotificationAsync(DeathBirthNotificationData data, int? deformationKey = null);

        /// <summary>
        /// Gets the deformation types asynchronous.
        /// </summary>
        Task<IEnumerable<DeformationType>> GetDeformationTypesAsync();
    }
}
