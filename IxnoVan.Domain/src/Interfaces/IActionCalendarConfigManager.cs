/*
 * Asynchronously reads and updates the action calendar configuration, with the same shape as
 * IActionCalendarConfigRepository.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IActionCalendarConfigManager
    {
        Task<IActionCalendarConfig> GetAsync();
        Task UpdateAsync(IActionCalendarConfig config);
    }
}
