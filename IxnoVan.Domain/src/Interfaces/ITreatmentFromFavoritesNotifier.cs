using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Cocerns about the save and submit of the item treatment from favorites
    /// </summary>
    public interface ITreatmentFromFavoritesNotifier
    {
        /// <summary>
        /// Saves the diagnosis and treatment from favorites
        /// </summary>
        /// <param name="treatmentFromFavorites">Treatment from favorites</param>
        /// <returns>Returns the task</returns>
        Task SaveTreatmentFromFavoritesAsync(ITreatmentFromFavorites treatmentFromFavorites);
    }
}
