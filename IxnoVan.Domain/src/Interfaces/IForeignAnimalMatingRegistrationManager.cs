namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Initializes and registers the mating of a foreign animal.
    /// </summary>
    public interface IForeignAnimalMatingRegistrationManager : IZoMatingRegistryInitializer, IZoMatingRegistrar
    {
    }
}
