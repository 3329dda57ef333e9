/*
 * Requests the initial production sector list, returning no result.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IProductionSectorListRequestHandler
    {
        Task RequestInitialProductionSectorListAsync();
    }
}
