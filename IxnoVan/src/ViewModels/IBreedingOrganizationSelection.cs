/*
 * Breeding organization choice, held as a nullable id with a display name and a membership flag.
 * It offers asynchronous initialize, select and persist steps.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IBreedingOrganizationSelection
    {
        int? SelectedBreedingOrganization { get; }
        string SelectedBreedingOrganizationName { get; }
        bool HasBreedingOrganizationMembership { get;}

        Task<IBreedingOrganizationSelection> SelectBreedingOrganizationAsync();
        Task PersistSelectionAsync();
        Task InitializeBreedingOrganizationSelectionAsync();
    }
}
