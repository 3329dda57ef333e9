namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Initializes, modifies and deletes an existing ZO mating.
    /// </summary>
    public interface IZoMatingModificationManager : IZoMatingModificationInitilizer, IZoMatingModifier, IZoMatingDeleter
    {
    }
}
