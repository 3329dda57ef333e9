using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Initializes ZO mating registry
    /// </summary>
    public interface IZoMatingRegistryInitializer
    {
        /// <summary>
        /// Initializes asynchronously the IZOMatingRegistry based on the IInitialZoMatingRegistry paramater
        /// </summary>
        /// <param name="initialZoMatingRegistry">Initial zo mating registry</param>
        /// <returns>Returns task</returns>
        Task InitializeAsync(IInitialZoMatingRegistry initialZoMatingRegistry);
    }
}
