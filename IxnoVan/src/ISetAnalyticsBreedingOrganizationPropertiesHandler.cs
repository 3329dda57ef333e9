/*
 * Declares one awaitable call that sets breeding organization analytics properties.
 */
using System.Threading.Tasks;

namespace IxnoVan
{
    public interface ISetAnalyticsBreedingOrganizationPropertiesHandler
    {
        Task SetAnalyticsBreedingOrganizationPropertiesAsync();
    }
}
