/*
 * InitAsync returns the manager itself, after which the caller reads the HasZoMemberShips,
 * VALMELIN number validity and testing environment flags.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IOtherFeaturesManager
    {
        bool HasZoMemberShips { get; }
        bool IsValidCurrentVALMELINNumber { get; }
	    bool IsUnderTestingEnvironment { get; }
        Task<IOtherFeaturesManager> InitAsync();
    }
}
