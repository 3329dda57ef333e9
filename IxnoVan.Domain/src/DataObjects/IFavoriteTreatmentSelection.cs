/*
 * A treatment favorite with an added integer Index.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface IFavoriteTreatmentSelection : IFavoriteTreatment
    {
        int Index { get; set; }
    }
}
