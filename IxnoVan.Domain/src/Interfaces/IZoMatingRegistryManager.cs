namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Initializes and registers a ZO mating.
    /// </summary>
    public interface IZoMatingRegistryManager : IZoMatingRegistryInitializer, IZoMatingRegistrar
    {
    }
}
