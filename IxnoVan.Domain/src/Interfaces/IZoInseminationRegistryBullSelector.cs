using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the selection of a Bull
    /// </summary>
    public interface IZoInseminationRegistryBullSelector
    {
        /// <summary>
        /// Sets the bull using a seed info
        /// </summary>
        /// <param name="seedInfo">Seed info</param>
        /// <returns>Returns task</returns>
        Task SelectBullAsync(ISeedInfo seedInfo);
    }
}
