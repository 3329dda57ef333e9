using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// IxnoVan implementation of IEartagQueryManager
    /// </summary>
    public interface ISCEartagQueryManager
    {
        /// <summary>
        /// Gets a cattle status data from an EartagNumber
        /// </summary>
        /// <param name="eartagNumber">Eartag number</param>
        /// <returns>Cattle status data</returns>
        Task<CattleStatusData> GetCattleStatusDataAsync(string eartagNumber);

        /// <summary>
        /// Gets an animal detail data from an EartagNumber
        /// </summary>
        /// <param name="earTagNumber">Eartag nummer</param>
        /// <returns>Animal detail data</returns>
        Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber);

        /// <summary>
        /// Checks if a animal is foreign (from Liechtenstein)
        /// </summary>
        /// <returns>True for an animal is foreign (from Liechtenstein), otherwise false</returns>
        Task<bool> IsAnimalForeignAsync();

        /// <summary>
        /// Gets an animal data from the context
        /// </summary>
        /// <returns>Task of animal data</returns>
        Task<AnimalData> GetAnimalDataAsync();
    }
}
