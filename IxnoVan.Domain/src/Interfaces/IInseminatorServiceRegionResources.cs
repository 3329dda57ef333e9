/*
 * Asynchronously returns all inseminator service regions, taking no filter argument.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IInseminatorServiceRegionResources
    {
        Task<IEnumerable<IInseminatorServiceRegion>> GetInseminatorServiceRegionResourcesAsync();
    }
}
