/*
 * Requests the initial production sector list for cattle; the returned task carries no data.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILabelBaseProductionSectorCattleListRequestManager
    {
        Task RequestInitialProductionSectorListAsync();
    }
}
