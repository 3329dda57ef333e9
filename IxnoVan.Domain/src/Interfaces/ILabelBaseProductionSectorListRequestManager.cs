/*
 * Requests the production sector list; the call yields no result value.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILabelBaseProductionSectorListRequestManager
    {
        Task RequestProductionSectorListAsync();
    }
}
