/*
 * Turns a DiagnosisData into the ZoDiagnosisRequest shape the webservice takes and forwards
 * create, update and delete calls to IIxnoVanWS. SaveAsync and UpdateAsync share
 * ConvertToZoDiagnosisContract, so both send the same set of fields. DeleteAsync needs only the
 * ear tag number and the diagnosis id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Requests;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
  public class TreatmentRegistryNotifier : ITreatmentRegistryNotifier
  {
    #region Fields

    private readonly IIxnoVanWS _webservice;

    #endregion Fields

    #region Constructors

    public TreatmentRegistryNotifier(IIxnoVanWS webservice)
    {
      _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
    }

    #endregion Constructors

    #region Methods

    public virtual async Task DeleteAsync(string earTagNumber, long diagnosisId)
    {
      await _webservice.DeleteDiagnosisAsync(earTagNumber, diagnosisId);
    }

    public virtual async Task UpdateAsync(DiagnosisData diagnosisData, string eartagNumber, long diagnosisId)
    {
      var request = ConvertToZoDiagnosisContract(diagnosisData);

      await _webservice.UpdateDiagnosticAsync(request, eartagNumber, diagnosisId);
    }

    /// <summary>
    /// Returns the DiagnosisId from the service's response rather than anything in diagnosisData,
    /// so the caller learns the new id only from this return value.
    /// </summary>
    public virtual async Task<int> SaveAsync(DiagnosisData diagnosisData, string eartagNumber)
    {
      var request = ConvertToZoDiagnosisContract(diagnosisData);
      var result = await _webservice.SubmitDiagnosticAsync(request, eartagNumber);
      return result.DiagnosisId;
    }

    /// <summary>
    /// The date goes out as text in yyyy-MM-dd form, with day and month padded to two digits and
    /// the time of day dropped. ExtendedFindings, each FindingDetailCodes and FindingLocationCodes
    /// are enumerated into arrays, so none of them may be null. Antibiogram is filled from
    /// IsAntibiogrammed.
    /// </summary>
    private static ZoDiagnosisRequest ConvertToZoDiagnosisContract(DiagnosisData diagnosisData)
    {
      var dateOfDiagnosis = diagnosisData.DateOfDiagnosis.ToString("yyyy-MM-dd");

      var extendedFindings = diagnosisData.ExtendedFindings.Select(ef =>
      new ZoExtendedFindingRequest()
        {
        ExtendedFindingCode = ef.ExtendedFindingCode,
        FindingDetailCodes = ef.FindingDetailCodes.ToArray()
        }).ToArray();

      return new ZoDiagnosisRequest()
      {
        Antibiogram = diagnosisData.IsAntibiogrammed,
        DateOfDiagnosis = dateOfDiagnosis,
        ExtendedFindings = extendedFindings,
        FindingLocationCodes = diagnosisData.FindingLocationCodes.ToArray(),
        OrganSystemCode = diagnosisData.OrganSystemCode,
        Remarks = diagnosisData.Remarks,
        SimpleFindingCode = diagnosisData.SimpleFindingCode,
        VeterinaryName = diagnosisData.VeterinaryName
      };
    }
    #endregion Methods
  }
}
