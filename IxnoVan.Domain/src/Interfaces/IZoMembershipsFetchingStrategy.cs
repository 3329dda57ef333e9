using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Gets the zocow memberships
    /// </summary>
    public interface IZoMembershipsFetchingStrategy
    {
        /// <summary>
        /// Gets the enumerable collection of membership 
        /// </summary>
        IEnumerable<ZoMembership> Values { get; }

        /// <summary>
        /// Gets the zocow memberships
        /// </summary>
        /// <returns>Returns the task</returns>
        Task<IZoMembershipsFetchingStrategy> GetAsync();
    }
}
