/*
 * Fetches one diagnosis from the webservice by ear tag number and diagnosis id and maps the
 * response into a SubjectDiagnosisData. This is the reverse of the request mapping used for saving
 * and updating, for example Antibiogram going back to IsAntibiogrammed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
  public class TreatmentRegistryProvider : ITreatmentRegistryProvider
  {
    #region Fields

    private readonly IIxnoVanWS _webservice;

    #endregion Fields

    #region Constructors

    public TreatmentRegistryProvider(IIxnoVanWS webservice)
    {
      _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// A null response yields null rather than an exception. DiagnosisId is taken from the
    /// argument, not from the response, and no ear tag number is set on the result.
    /// </summary>
    public virtual async Task<SubjectDiagnosisData> GetDiagnosisDataAsync(string earTagNumber, long diagnosisId)
    {
      var item = await _webservice.GetDiagnosisAsync(earTagNumber, diagnosisId);

      if (item == null)
      {
        return null;
      }

      // Date text that is missing or does not parse becomes DateTime.MinValue, so callers see that
      // sentinel instead of a failure.
      var dateOfDiagnosis = DateTime.TryParse(item.DateOfDiagnosis, out DateTime result) ? result : DateTime.MinValue;

      var extendedFindings = item.ExtendedFindings.Select(ef => new ExtendedFindingData()
      {
        ExtendedFindingCode = ef.ExtendedFindingCode,
        FindingDetailCodes = ef.FindingDetailCodes
      }).ToList();

      return new SubjectDiagnosisData()
      {
        DateOfDiagnosis = dateOfDiagnosis,
        DiagnosisId = diagnosisId,
        ExtendedFindings = extendedFindings,
        FindingLocationCodes = item.FindingLocationCodes,
        IsAntibiogrammed = item.Antibiogram,
        OrganSystemCode = item.OrganSystemCode,
        Remarks = item.Remarks,
        SimpleFindingCode = item.SimpleFindingCode,
        VeterinaryName = item.VeterinaryName
      };
    }

    #endregion Methods
  }
}
