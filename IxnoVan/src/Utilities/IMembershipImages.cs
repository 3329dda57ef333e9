/*
 * Provides the splash and logo image names, together with an asynchronous initialization step.
 */
using System.Threading.Tasks;

namespace IxnoVan.Utilities
{
    public interface IMembershipImages
    {
        string SplashImageName { get; }
        string LogoImageName { get; }
        Task InitializeAsync();
    }
}
