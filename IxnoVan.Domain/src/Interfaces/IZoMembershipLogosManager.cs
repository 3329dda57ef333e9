using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Handles the organizations of the zo memberships
    /// </summary>
    public interface IZoMembershipLogosManager
    {
        /// <summary>
        /// Gets the organization names of the zo memberships
        /// </summary>
        /// <returns>Enumerable collection of organization names</returns>
        Task<IEnumerable<string>> GetOrganizationNamesAsync();
    }
}
