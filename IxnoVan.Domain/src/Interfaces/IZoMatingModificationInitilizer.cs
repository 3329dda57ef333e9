using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Initializes for an active modification action
    /// </summary>
    public interface IZoMatingModificationInitilizer : IInitialZoInseminationById
    {
        /// <summary>
        /// Initializes the IInitialZoMatingRegistry and IZoinsemination by id object
        /// </summary>
        /// <param name="initialZoMatingRegistry">Initialized registry mating object</param>
        /// <param name="zoInseminationById">inseminationById</param>
        /// <returns>Return Task</returns>
        Task InitializeAsync(IInitialZoMatingRegistry initialZoMatingRegistry, IZoInseminationById zoInseminationById);
    }
}
