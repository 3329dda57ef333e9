/*
 * Describes a favorite treatment entry by id, name, description and index behind
 * IFavoriteTreatmentSelection; the empty constructor leaves every property at its default.
 */
using IxnoVan.Localizations;
using System.Resources;

namespace IxnoVan.Domain.DataObjects
{
    public class FavoriteTreatmentSelection : IFavoriteTreatmentSelection
    {
        public FavoriteTreatmentSelection()
        {
        }

        public virtual long FavoriteId { get; set; }

        public virtual string FavoriteName { get; set; }

        public virtual string Description { get; set; }

        public virtual int Index { get; set; }
    }
}
