using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Deletes the zo mating
    /// </summary>
    public interface IZoMatingDeleter : IInitialZoInseminationById
    {
        /// <summary>
        /// Deletes a ZoMating
        /// </summary>
        /// <returns>Returns the task</returns>
        Task DeleteZoMatingAsync();
    }
}
