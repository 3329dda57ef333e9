using System.Collections.Generic;
using System.Threading.Tasks;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Interface for work focus
    /// </summary>
    public interface IWorkFocusListProvider
    {
        /// <summary>
        /// Gets the work focus list asynchronous.
        /// </summary>
        Task<IEnumerable<IWorkingFocus>> GetWorkingFocusListAsync(IOAuthUserInfo oAuthUserInfo);
    }
}
