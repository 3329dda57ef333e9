using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Gets the profile; the VALMELIN number may be null.
    /// </summary>
    public interface ISeldaDexProfileSettingQueryManager
    {
        Task<IIpsSuisseProfile> GetSeldaDexProfileSettingAsync(string agateNumber, int? valmelinNumber);
    }
}
