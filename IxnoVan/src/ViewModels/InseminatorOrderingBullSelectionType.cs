/*
 * Says how a bull was picked for an inseminator order; zero means none.
 */
namespace IxnoVan.ViewModels
{
    public enum InseminatorOrderingBullSelectionType
    {
        None = 0,
        LastFivearticles = 1,
        SearchBull = 2
    }
}
