namespace IxnoVan.ViewModels
{
    /// <summary>Selects the bull for a mating of a foreign animal.</summary>
    public interface IForeignAnimalMatingBullSelectionHandler : IZoAnimalMatingBullSelectionHandler
    {
    }
}
