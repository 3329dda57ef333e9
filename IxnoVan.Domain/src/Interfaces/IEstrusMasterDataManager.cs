/*
 * Reads and saves a single estrus master data object; neither call takes a key.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IEstrusMasterDataManager
    {
        Task<EstrusMasterData> GetEstrusMasterDataAsync();
        Task SaveEstrusMasterDataAsync(EstrusMasterData masterData);
    }
}
