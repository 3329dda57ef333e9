/*
 * Returns the estrus history data for one ear tag number.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IEstrusHistoryManager
    {
        Task<EstrusHistoryData> GetEstrusHistory(string eartagNumber);
    }
}
