using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the acquirement of the treatment registry content
    /// </summary>
    public interface ITreatmentRegistryProvider
    {
        /// <summary>
        /// Gets the diagnosis data asynchronously.
        /// </summary>
        /// <param name="earTagNumber">Eartag number</param>
        /// <param name="diagnosisId">Primary diagnosis id</param>
        /// <returns>Task of SubjectDiagnosisData</returns>
        Task<SubjectDiagnosisData> GetDiagnosisDataAsync(string earTagNumber, long diagnosisId);
    }
}
