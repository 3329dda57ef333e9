/*
 * Returns organization names joined into a single string.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IGetOrganizationNamesHandler
    {
        Task<string> GetConcatenatedNamesAsync();
    }
}
