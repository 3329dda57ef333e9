using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Enums;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of the registered genus manager
    /// </summary>
    public interface IRegisteredGeneraManager
    {
        /// <summary>
        /// Gets the list of genera.
        /// </summary>
        Task<IEnumerable<GenusType>> GetGeneraAsync();
    }
}
