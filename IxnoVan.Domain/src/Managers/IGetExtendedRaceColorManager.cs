using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Manager for getting the extended race color list
    /// </summary>
    public interface IGetExtendedRaceColorManager
    {
        /// <summary>
        /// Executes calling for the extended race color list
        /// </summary>
        /// <returns>The task of the Enumerable Extended race color list</returns>
        Task<IEnumerable<ExtendedRaceColor>> ExecAsync();
    }
}
