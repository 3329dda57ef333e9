using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// AldeRo breeding bull selecion related manager
    /// </summary>
    public interface IZoInseminationBreedingBullSelection
    {
        /// <summary>
        /// Gets the breeding bulls using a kind of bull type
        /// </summary>
        /// <param name="bullType">Kind type of the bull</param>
        /// <returns>Bull info data</returns>
        Task<IEnumerable<ISeedInfo>> GetBreedingBullsAsync(BullType bullType);
    }
}
