/*
 * Loads estrus master data asynchronously and exposes it, with a flag that tells whether any
 * exists.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IActionCalendarEstrusMasterDataHandler
    {
        EstrusMasterData EstrusMasterData { get; }
        bool IsEstrusMasterDataExisting { get; }

        Task SetEstrusMasterDataAsync();
    }
}
