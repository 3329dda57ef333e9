using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Manager to submit the birth notification
    /// </summary>
    public interface IBirthNotificationManager
    {
        /// <summary>
        /// Submits the birth notification
        /// </summary>
        /// <param name="data">The birth notification data</param>
        /// <param name="deformationKey">Deformation type key</param>
        Task<string> SubmitBirthNotificationAsync(BirthNotificationData data, int? deformationKey = null);
    }
}
