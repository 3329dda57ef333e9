using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the acquirement of the treatment favorites selection list
    /// </summary>
    public interface ITreatmentFromFavoritesSelectionListProvider
    {
        /// <summary>
        /// Gets the treatment from favorites selection
        /// </summary>
        /// <returns>Returns treatment from favorites selection</returns>
        Task<IEnumerable<IFavoriteTreatmentSelection>> GetTreatmentFavoritesSelectionAsync();
    }
}
