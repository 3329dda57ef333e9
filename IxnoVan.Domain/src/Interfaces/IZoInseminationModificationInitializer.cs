using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// ZoInsemination modification initializer for initiating data objects for an active UI
    /// </summary>
    public interface IZoInseminationModificationInitializer : IInitialZoInseminationById
    {
        /// <summary>
        /// Initialzies asynchronously the data objects for an active UI context
        /// </summary>
        /// <param name="initialZoInseminationRegistry">Registration object in particular</param>
        /// <param name="zoInseminationById">Insemination by id where the id is also given</param>
        /// <returns>Returns task</returns>
        Task InitializeAsync(IInitialZoInseminationRegistry initialZoInseminationRegistry, IZoInseminationById zoInseminationById);
    }
}
