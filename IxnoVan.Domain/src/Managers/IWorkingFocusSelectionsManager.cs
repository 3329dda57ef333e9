using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Determines which of the existing working foucs need to be rendered, given by the related authenticated user
    /// </summary>
    public interface IWorkingFocusSelectionsManager
    {
        /// <summary>
        /// Gets AnimalHusbandryMembership enumerable list with the respected working focus type and list of genera available for each of WorkingFocusSelection
        /// </summary>
        /// <param name="agateNumber">IxnoVan agate number</param>
        /// <param name="prefixEnvironment">Prefix of server environment, for the given oauth info</param>
        /// <returns>Using lately task with fetched list</returns>
        Task<IEnumerable<WorkingFocusSelection>> GetWorkingFocusSelectionsAsync(string agateNumber, string prefixEnvironment);
    }
}
