/*
 * Returns the combined estrus history for one animal, identified by its ear tag number.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICombinedEstrusHistoryManager
    {
        Task<ICombinedEstrusHistory> GetCombinedEstrusHistoryAsync(string earTagNumber);
    }
}
