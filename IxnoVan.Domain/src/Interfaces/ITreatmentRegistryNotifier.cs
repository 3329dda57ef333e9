using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Saves, deletes and updates diagnosis actions for a cow identified by its eartag number.
    /// SaveAsync returns an int, unlike the long diagnosis id taken by DeleteAsync and UpdateAsync.
    /// </summary>
    public interface ITreatmentRegistryNotifier
    {
        /// <summary>
        /// Save dioagnosis action
        /// </summary>
        /// <param name="diagnosisData">Same as parameter</param>
        /// <param name="eartagNumber">Same as parameter</param>
        /// <returns>Returns the Task</returns>
        Task<int> SaveAsync(DiagnosisData diagnosisData, string eartagNumber);

        /// <summary>
        /// Deletes action
        /// </summary>
        /// <param name="earTagNumber">Same as parameter</param>
        /// <param name="diagnosisId">Same as parameter</param>
        /// <returns>Returns the Task</returns>
        Task DeleteAsync(string earTagNumber, long diagnosisId);

        /// <summary>
        /// Updates the action
        /// </summary>
        /// <param name="diagnosisData">Same as parameter</param>
        /// <param name="eartagNumber">Same as parameter</param>
        /// <param name="diagnosisId">Same as parameter</param>
        /// <returns>Returns the Task</returns>
        Task UpdateAsync(DiagnosisData diagnosisData, string eartagNumber, long diagnosisId);
    }
}
