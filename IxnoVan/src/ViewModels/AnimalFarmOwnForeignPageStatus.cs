/*
 * Tells whether a page shows the own farm or a foreign one.
 */
namespace IxnoVan.ViewModels
{
    public enum AnimalFarmOwnForeignPageStatus { Own, Foreign }
}
