using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Handle updating valmelin number consensus.
    /// </summary>
    public interface IValmelinNumberManager
    {
        /// <summary>
        /// Gets complete current valmelin number.
        /// </summary>
        /// <returns>ValmelinNumber.</returns>
        Task<IEnumerable<WorkingFocusSelection>> GetAllCurrentValmelinNumbersAsync();

        /// <summary>
        /// Resets the valmelin number.
        /// </summary>
        /// <param name="workingFocusSelection">Working focus selection to apply.</param>
        /// <returns>Returns task.</returns>
        Task ResetValmelinNumberAsync(WorkingFocusSelection workingFocusSelection);
    }
}
