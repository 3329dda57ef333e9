/*
 * Requests the initial swine production sector list, passing whether the IpsSuisse function is
 * activated.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILabelBaseProductionSectorSwineListRequestManager
    {
        Task RequestInitialProductionSectorSwineListAsync(bool isIpsSuisseFunctionActivated);
    }
}
