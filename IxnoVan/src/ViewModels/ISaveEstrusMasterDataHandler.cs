/*
 * Saves the estrus master data held in the given model.
 */
using IxnoVan.Models;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISaveEstrusMasterDataHandler
    {
        Task SaveEstrusMasterDataAsync(IEstrusMasterDataModel model);
    }
}
