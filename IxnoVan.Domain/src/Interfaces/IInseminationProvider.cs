/*
 * Returns one IZoInseminationById, looked up by its long insemination id.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IInseminationProvider
    {
        Task<IZoInseminationById> GetInseminationAsync (long inseminationId);
    }
}
