using VALMELIN.AnimalTracing;
using System.Threading.Tasks;

namespace IxnoVan.User_Settings
{
    /// <summary>
    /// Genus flags for one holding; they only have meaning after InitializeSettingsAsync has run
    /// for that VALMELIN number.
    /// </summary>
    public interface IAllGeneraSettings
    {
        bool HasHusbandryWithCattle { get; }
        bool HasHusbandryWithSwine { get; }
        Task InitializeSettingsAsync(int valmelinNumber);    
    }
}
