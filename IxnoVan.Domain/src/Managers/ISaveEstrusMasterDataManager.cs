using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Handles operation for saving the estrus master data
    /// </summary>
    public interface ISaveEstrusMasterDataManager
    {
        /// <summary>
        /// Saves the giving estrus master data
        /// </summary>
        /// <param name="masterData">masterData to save</param>
        /// <returns>Returns task</returns>
        Task SaveEstrusMasterDataAsync(EstrusMasterData masterData);
    }
}
