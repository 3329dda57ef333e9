/*
 * Fetches the combined estrus history for one ear tag number.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IGetCombinedEstrusHistoryHandler
    {
        Task<ICombinedEstrusHistory> GetCombinedEstrusHistoryAsync(string earTagNumber);
    }
}
