using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of deformation manager
    /// </summary>
    public interface IDeformationManager
    {
        /// <summary>
        /// Gets the deformation types asynchronous.
        /// </summary>
        Task<IEnumerable<DeformationType>> GetDeformationTypesAsync();
        /// <summary>
        /// Submits a deformation notification for one ear tag, using a key from the deformation
        /// types; returns a string result.
        /// </summary>
        Task<string> SubmitNotificationAsync(string eartagNumber, int deformationKey);
    }
}
