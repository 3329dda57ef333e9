using System.Threading.Tasks;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Opens the animal overview of a relative by its ear tag number.</summary>
    public interface IFamilyNavigationHandler
    {
        Task TryNavigateToAnimalOverviewModalAsync(string earTagNumber);
    }
}
