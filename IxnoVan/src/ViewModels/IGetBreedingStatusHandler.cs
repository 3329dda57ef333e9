/*
 * Fetches a breeding status as text for an ear tag.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IGetBreedingStatusHandler
    {
        Task<string> GetBreedingStatusAsync(string earTagNumber);
    }
}
