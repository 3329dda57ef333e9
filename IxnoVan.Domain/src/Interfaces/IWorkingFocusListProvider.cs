using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the providing of a working focus list
    /// </summary>
    public interface IWorkingFocusListProvider
    {
        /// <summary>
        /// Gets the current working foucs list
        /// </summary>
        IEnumerable<WorkingFocusSelection> List { get; }

        /// <summary>
        /// Indicates whether the guest role is required for the current working focus list.
        /// </summary>
        bool IsGuestRoleRequired { get; }

        /// <summary>
        /// Creates the list asynchronously
        /// </summary>
        /// <returns>Returns the task</returns>
        Task<IWorkingFocusListProvider> CreateListAsync();
    }
}
