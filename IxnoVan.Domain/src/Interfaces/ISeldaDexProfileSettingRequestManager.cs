/*
 * Saves an IIpsSuisseProfile and returns a profile of the same type.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ISeldaDexProfileSettingRequestManager
    {
        Task<IIpsSuisseProfile> SaveSeldaDexProfileSettingAsync(IIpsSuisseProfile profile);
    }
}
