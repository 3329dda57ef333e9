namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Initializes, validates, updates and deletes an existing ZO insemination.
    /// </summary>
    public interface IZoInseminationModificationManager : IZoInseminationModificationInitializer, IZoInseminationBreedingBullSelection, IZoInseminationRegistryValidator, IZoInseminationModifier
    {
    }
}
