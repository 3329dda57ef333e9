/*
 * Switches to the given server environment, asynchronously.
 */
using System.Threading.Tasks;
using VALMELIN.Domain;

namespace IxnoVan.ViewModels
{
    public interface IOpenAuthSetEnvironmentHandler
    {
        Task SetEnvironmentAsync(ServerEnvironment baseEnvironment);
    }
}
