using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface for animal list manager
    /// </summary>
    public interface IAnimalListManager
    {
        #region Public Methods
        /// <summary>
        /// Gets the animal list asynchronous.
        /// Considering the given date parameters, looks for data in offline persistance layer.
        /// If there are not enough data saved in offline services, triggers a server request.
        /// </summary>
        /// <param name="fromDate">The lower date bound to filter the cattle's arrival date by.</param>
        /// <param name="toDate">The upper date bound to filter the cattle's arrival date by.</param>
        /// <param name="redownload">If true, it will re-download the animal on stock list from service and save it to the offline persistance layer.</param>
        Task<IEnumerable<AnimalData>> GetAnimalListAsync(DateTime? fromDate = null, DateTime? toDate = null, bool redownload = false);

        /// <summary>
        /// Checks the list locally and online, if they are the same or not.
        /// </summary>
        Task<bool> CheckAnimalListIfStaleAsync();

        /// <summary>
        /// Gets the list of ear tag numbers
        /// </summary>
        /// <param name="onStock"></param>
        Task<IEnumerable<EarTagData>> GetEarTagNumbersAsync(bool onStock);

        /// <summary>
        /// Gets the list of ear tag numbers of cows that could be presumably the mother of the animal in question (which has a birth date as given)
        /// </summary>
        /// <param name="birthDate">The birth date of the explicit animal</param>
        Task<IEnumerable<MotherEarTagListItem>> GetMotherEarTagNumbersAsync(DateTime birthDate);
        #endregion Public Methods
    }
}
