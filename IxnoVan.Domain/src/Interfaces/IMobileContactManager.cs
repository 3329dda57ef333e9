/*
 * Asynchronously reads and saves a mobile contact number, and merges an old inseminator contact.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IMobileContactManager
    {
        Task<string> GetMobileContactAsync();

        Task SaveMobileContactAsync(string mobileNumber);

        Task MergeOldInseminatorContactAsync();
    }
}
