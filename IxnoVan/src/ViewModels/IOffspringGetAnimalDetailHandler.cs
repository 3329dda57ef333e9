namespace IxnoVan.ViewModels
{
    /// <summary>Looks up an offspring's detail record for the offspring list, with a wait notice.</summary>
    public interface IOffspringGetAnimalDetailHandler : IGetAnimalDetailHandler
    {
    }
}
