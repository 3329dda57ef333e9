namespace IxnoVan.ViewModels
{
    /// <summary>Sends the mating registry of a foreign animal.</summary>
    public interface IForeignAnimalMatingRegistrationHandler : IZoAnimalMatingRegistrationHandler
    {
    }
}
