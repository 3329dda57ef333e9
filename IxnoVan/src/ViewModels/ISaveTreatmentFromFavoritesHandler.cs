/*
 * Saves a treatment taken from favorites, passed as a single object.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISaveTreatmentFromFavoritesHandler
    {
        Task SaveTreatmentFromFavoritesAsync(ITreatmentFromFavorites treatmentFromFavorites);
    }
}
