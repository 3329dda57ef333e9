using IxnoVan.Domain.DataObjects;
using IxnoVan.Localizations;
using mf.CommonModels.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Handles parts of the treatment registration process
    /// </summary>
    public interface ITreatmentRegistryManager
    {
        /// <summary>
        /// Gets the organ systems by calling the REST-API
        /// </summary>
        /// <returns>Enumerable List of DiagnoseKeysOrganSystem</returns>
        Task<IEnumerable<DiagnoseKeysOrganSystem>> GetOrganSystemsAsync();

        /// <summary>
        /// Saves the of diagnosis
        /// </summary>
        /// <param name="diagnosisData">Data object of diagnosis</param>
        /// <returns>Same as return</returns>
        Task<long> SaveDiagnosisAsync(DiagnosisData diagnosisData, string eartagNumber);

        /// <summary>
        /// Initializes the medication part using a content provider pattern.
        /// </summary>
        /// <param name="earTagNumber">EarTag number the cow</param>
        /// <param name="diagnosisId">Diagnois id</param>
        /// <returns>Returns task</returns>
        Task InitializeMedicationsAsync(string earTagNumber, long diagnosisId);

        /// <summary>
        /// Update the diagnosis record
        /// </summary>
        /// <param name="subjectDiagnosisData">Diagnosis data to update</param>
        /// <returns>Returns task</returns>
        Task UpdateDiagnosisAsync(SubjectDiagnosisData subjectDiagnosisData, string earTagNumber);

        /// <summary>
        /// Deletes the specified diagnosis
        /// </summary>
        /// <param name="subjectDiagnosisData">Subject Diagnosis data</param>
        /// <returns>Returns task</returns>
        Task DeleteDiagnosisAsync(SubjectDiagnosisData subjectDiagnosisData, string earTagNumber);

        /// <summary>
        /// Checks if there is any medication available
        /// </summary>
        /// <param name="earTagNumber">Ear tag number of the cow</param>
        /// <param name="diagnosisId">Diagnosis id</param>
        /// <returns>True, if any item found. Otherwise false</returns>
        Task<bool> IsMedicationAvailableAsync(string earTagNumber, long diagnosisId);

        /// <summary>
        /// Gets the cached start date for the first time assignment medication.
        /// </summary>
        /// <param name="earTagNumber">Eartag number of the cow</param>
        /// <param name="diagnosisId">Diagnosis id</param>
        /// <returns>Task of DateTime? The nullable start date which can be null, if it is not been saved, before.</returns>
        Task<System.DateTime?> GetCachedMedicationStartingDateAsync(string earTagNumber, long diagnosisId);
    }
}
