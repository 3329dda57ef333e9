using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Handles the initialization of the master data for the ESTRUS
    /// </summary>
    public interface IInitializeEstrusMasterDataManager
    {
        /// <summary>
        /// Initializes the estrus master data
        /// </summary>
        /// <returns>Returns the task</returns>
        Task InitializeEstrusMasterDataAsync();
    }
}
