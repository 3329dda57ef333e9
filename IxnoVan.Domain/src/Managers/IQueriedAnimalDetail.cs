using VALMELIN.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Lately queried animal detail for holding on the animal detail object in particular
    /// </summary>
    public interface IQueriedAnimalDetail
    {
        /// <summary>
        /// Gets whether the animal is foreign or not
        /// </summary>
        bool IsForeign { get; }

        /// <summary>
        /// Gets the animal data object
        /// </summary>
        AnimalData AnimalData { get; }

        /// <summary>
        /// Gets the animal detail data object
        /// </summary>
        AnimalDetailData AnimalDetailData { get; }

        /// <summary>
        /// Initialzies the animal detail query
        /// </summary>
        /// <param name="earTagNumber">EarTagNumber of foreign animal</param>
        /// <returns>IQueriedAnimalDetail of initialized instance</returns>
        Task<IQueriedAnimalDetail> InitializeAsync(string earTagNumber);
    }
}
