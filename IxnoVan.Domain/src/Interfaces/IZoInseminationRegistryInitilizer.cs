using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Conterns about the initialization action for a registration process
    /// </summary>
    public interface IZoInseminationRegistryInitilizer
    {
        /// <summary>
        /// Initializes asynchronously for a registration action
        /// </summary>
        /// <param name="zoInseminationRegistry">Registration object to provide/returns in particular</param>
        /// <returns>Task of IZoInseminationRegistry, the consens object for its regular registration</returns>
        Task InitializeAsync(IInitialZoInseminationRegistry zoInseminationRegistry);
    }
}
