/*
 * Each method forwards its arguments to exactly one IIxnoVanWS call and adds no validation,
 * caching or error handling of its own. Exceptions from the web service therefore reach the caller
 * as thrown.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Requests;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Passes medication save, update and delete operations through to the IxnoVan web service,
    /// converting the medication to its request contract.
    /// </summary>
    public class MedicationAccess : IMedicationAccess
    {
        private readonly IIxnoVanWS _webservice;

        public MedicationAccess(IIxnoVanWS webservice)
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
        }

        public virtual async Task<RegisterZoMedicationResponse> SaveAsync(OtherMedicineData medication,
            string eartagNumber)
        {
            // Save and update share the same request mapping, so a change to
            // ToRegisterZoMedicationRequestContract affects both.
            return await _webservice.SubmitMedicineAsync(medication.ToRegisterZoMedicationRequestContract(), eartagNumber);
        }

        public virtual async Task DeleteAsync(string earTagNumber, long medicationId)
        {
            await _webservice.DeleteMedicationAsync(earTagNumber, medicationId);
        }

        /// <summary>
        /// selectedMedicationId is nullable and passed through as is; this class does not check it.
        /// </summary>
        public virtual async Task UpdateAsync(OtherMedicineData medication, string eartagNumber, long? selectedMedicationId)
        {
            await _webservice.UpdateMedicationAsync(medication.ToRegisterZoMedicationRequestContract(), eartagNumber,
                selectedMedicationId);
        }
    }
}
