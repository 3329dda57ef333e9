using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Handles estrus master data related query operations
    /// </summary>
    public interface IGetEstrusMasterDataManager
    {
        /// <summary>
        /// Gets the estrus master data from the VALMELIN service
        /// </summary>
        /// <returns>Returns  the task with estrus master data</returns>
        Task<EstrusMasterData> GetEstrusMasterDataAsync();
    }
}
