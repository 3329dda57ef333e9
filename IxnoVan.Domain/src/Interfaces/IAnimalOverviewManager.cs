/*
 * Async queries for an animal overview: a performance PDF as bytes, breeding organization
 * membership, whether health data may be shown, VALMELIN details, Muku certifiability and an
 * integer cattle status.
 */
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IAnimalOverviewManager
    {
    Task<byte[]> GetPerformancePdfBytesAsync(string earTagNumber);

    Task<bool> AnyBreedingOrganizationMembership();

    Task<bool> CanShowHealthDataAsync(string eartagNumber);

        Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber);

    Task<bool> IsCattleMukuCertifiableAsync(string earTagNumber);
        Task<int> GetCattleStatusAsync(string eartag);
    }
}
