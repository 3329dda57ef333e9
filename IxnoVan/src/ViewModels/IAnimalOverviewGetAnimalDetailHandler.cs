namespace IxnoVan.ViewModels
{
    /// <summary>Looks up an animal's detail record for the animal overview, with a wait notice.</summary>
    public interface IAnimalOverviewGetAnimalDetailHandler : IGetAnimalDetailHandler
    {
    }
}
