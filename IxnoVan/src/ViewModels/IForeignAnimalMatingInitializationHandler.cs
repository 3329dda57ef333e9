namespace IxnoVan.ViewModels
{
    /// <summary>Prepares the mating registry of a foreign animal.</summary>
    public interface IForeignAnimalMatingInitializationHandler : IZoAnimalMatingInitializationHandler
    {
    }
}
