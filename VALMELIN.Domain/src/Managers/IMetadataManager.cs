using System;
using System.Threading.Tasks;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of metadata manager
    /// </summary>
    public interface IMetadataManager
    {
        /// <summary>
        /// Gets the animal list last download date as asynchronous task.
        /// </summary>
        Task<DateTime> GetAnimalListLastDownloadDateAsync();

        /// <summary>
        /// Sets the animal list last download date as asynchronous task.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        Task SetAnimalListLastDownloadDateAsync(DateTime dateTime);
    }
}
