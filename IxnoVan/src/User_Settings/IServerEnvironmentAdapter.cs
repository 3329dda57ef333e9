/*
 * Read-write integer that selects the server environment.
 */
using VALMELIN.AnimalTracing;

namespace IxnoVan.User_Settings
{
    public interface IServerEnvironmentAdapter
    {
        int ScServerEnvironment { get; set; }
    }
}
