using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Insemination modification related actions
    /// </summary>
    public interface IZoInseminationModifier : IInitialZoInseminationById
    {
        /// <summary>
        /// Updates an insemination with given registration object
        /// </summary>
        /// <param name="zoInsemination">Registration object</param>
        /// <returns>Returns the task</returns>
        Task UpdateZoInseminationAsync(IZoInseminationRegistry zoInsemination);

        /// <summary>
        /// Deletes an insemination with given registration object
        /// </summary>
        /// <param name="zoInsemination">Registration object</param>
        /// <returns>Returns the task</returns>
        Task DeleteZoInseminationAsync(IZoInseminationRegistry zoInsemination);
    }
}
