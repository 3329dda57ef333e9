/*
 * Storage contract for getting and updating the one action calendar configuration.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IActionCalendarConfigRepository
    {
        Task<IActionCalendarConfig> GetAsync();

        Task UpdateAsync(IActionCalendarConfig config);
    }
}
