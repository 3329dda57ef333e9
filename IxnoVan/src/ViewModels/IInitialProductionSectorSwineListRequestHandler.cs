/*
 * Requests the initial production sector swine list, returning no result.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IInitialProductionSectorSwineListRequestHandler
    {
        Task RequestInitialProductionSectorSwineListAsync();
    }
}
