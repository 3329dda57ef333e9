using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Deformation notifier
    /// </summary>
    public interface IDeformationNotifier
    {
        /// <summary>
        /// Saves the specified eartagNumber.
        /// </summary>
        /// <param name="eartagNumber">The eartag number.</param>
        /// <param name="key">The deformation key.</param>
        Task<string> SaveAsync(string eartagNumber, int key);
    }
}
