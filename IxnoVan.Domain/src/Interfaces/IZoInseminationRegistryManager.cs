namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Initializes a ZO insemination registry, lists and selects bulls, validates and registers it.
    /// </summary>
    public interface IZoInseminationRegistryManager : IZoInseminationRegistryInitilizer, IZoInseminationBreedingBullSelection, IZoInseminationRegistryBullSelector, IZoInseminationRegistryValidator, IZoInseminationRegistrar
    {
    }
}
