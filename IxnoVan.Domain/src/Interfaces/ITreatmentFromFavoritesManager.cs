namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Lists the favourite treatments and saves a treatment made from one.
    /// </summary>
    public interface ITreatmentFromFavoritesManager : ITreatmentFromFavoritesSelectionListProvider, ITreatmentFromFavoritesNotifier
    {
    }
}
