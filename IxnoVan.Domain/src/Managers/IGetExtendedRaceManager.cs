using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Manager for getting the extended races
    /// </summary>
    public interface IGetExtendedRaceManager
    {
        /// <summary>
        /// Executes for getting the extended races
        /// </summary>
        /// <returns>A task of the Enumerable Extended race list</returns>
        Task<IEnumerable<ExtendedRace>> ExecAsync();
    }
}
