/*
 * Fetches cattle status data for an ear tag number.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IGetCattleStatusHandler
    {
        Task<CattleStatusData> GetCattleStatusDataAsync(string earTagNumber);
    }
}
