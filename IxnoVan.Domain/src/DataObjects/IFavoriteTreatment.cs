/*
 * A saved treatment favorite with a long id, a name and a description.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface IFavoriteTreatment
    {
        long FavoriteId { get; set; }

        string FavoriteName { get; set; }

        string Description { get; set; }
    }
}
