/*
 * Keeps treatment-registry diagnoses and medications in step between the remote service and the
 * local caches. Every method except GetOrganSystemsAsync first resets the webservice configuration
 * to its default. Each then calls the remote side through _treatmentRegistryNotifier or
 * _medicationProvider before it touches any cache. Most of these calls go through
 * IxnoVanWSExceptionHandler with a localized title. Write operations end by publishing a message
 * on _messageHub, so listeners hear about a change only after both the remote call and the cache
 * writes have completed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Common.Interfaces;
using System.Collections.Generic;
using IxnoVan.Localizations;
using mf.CommonModels.Models;
using IxnoVan.Domain.DataObjects;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.Interfaces;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.Event_Messages;

namespace IxnoVan.Domain.Managers
{
  public class TreatmentRegistryManager : ITreatmentRegistryManager
  {
    #region Fields

    private readonly IWebserviceConfigurator _webserviceConfigurator;
    private readonly ICachedMedicationProvider _cachedMedicationProvider;
    private readonly ICachedSubjectDiagnosisDataAccess _cachedSubjectDiagnosisDataAccess;
    private readonly ICachedHealthDataAccess _cachedHealthDataAccess;
    private readonly ICachedMedicationAccess _cachedMedicationAccess;
    private readonly IMedicationProvider _medicationProvider;
    private readonly ITreatmentRegistryNotifier _treatmentRegistryNotifier;
    private readonly IMessageHub _messageHub;
    private readonly IDiagnosisUtility _diagnosisUtility;

    #endregion

    #region Ctor

    public TreatmentRegistryManager(ITreatmentRegistryNotifier treatmentRegistryNotifier, IMedicationProvider medicationProvider, IDiagnosisUtility diagnosisUtility, IMessageHub messageHub, ICachedMedicationAccess cachedMedicationAccess, ICachedHealthDataAccess cachedHealthDataAccess, ICachedSubjectDiagnosisDataAccess cachedSubjectDiagnosisDataAccess, IWebserviceConfigurator webserviceConfigurator, ICachedMedicationProvider cachedMedicationProvider)
    {
      #region Argument Checking

      _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));

      _cachedMedicationProvider =
        cachedMedicationProvider ?? throw new ArgumentNullException(nameof(cachedMedicationProvider));

      _cachedSubjectDiagnosisDataAccess =
        cachedSubjectDiagnosisDataAccess ?? throw new ArgumentNullException(nameof(cachedSubjectDiagnosisDataAccess));

      _cachedHealthDataAccess =
        cachedHealthDataAccess ?? throw new ArgumentNullException(nameof(cachedHealthDataAccess));

      _cachedMedicationAccess =
        cachedMedicationAccess ?? throw new ArgumentNullException(nameof(cachedMedicationAccess));

      _medicationProvider = medicationProvider ?? throw new ArgumentNullException(nameof(medicationProvider));

      _treatmentRegistryNotifier =
        treatmentRegistryNotifier ?? throw new ArgumentNullException(nameof(treatmentRegistryNotifier));

      _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));

      _diagnosisUtility = diagnosisUtility ?? throw new ArgumentNullException(nameof(diagnosisUtility));

      #endregion Argument Checking
    }

    #endregion Ctor

    #region Methods

    /// <summary>
    /// Order matters here. The remote update runs first, so if its exception propagates, the cache
    /// is left untouched. The ear tag number is then stamped onto the object so the cached copy
    /// carries it. DiagnosisDataUpdated is sent with the diagnosis id only after the cache write.
    /// </summary>
    public virtual async Task UpdateDiagnosisAsync(SubjectDiagnosisData subjectDiagnosisData, string earTagNumber)
    {
      await _webserviceConfigurator.ResetDefaultConfigAsync();
      // The notifier call is evaluated as an argument, so the remote request has already started
      // when the handler receives its task. subjectDiagnosisData is passed where a DiagnosisData
      // is expected.
      await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry, _treatmentRegistryNotifier.UpdateAsync(subjectDiagnosisData, earTagNumber, subjectDiagnosisData.DiagnosisId));

      subjectDiagnosisData.EarTagNumber = earTagNumber;

      await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry, _cachedSubjectDiagnosisDataAccess.UpdateAsync(subjectDiagnosisData));
      await _messageHub.SendAsync(new DiagnosisDataUpdated() { DiagnosisId = subjectDiagnosisData.DiagnosisId });
    }

    /// <summary>
    /// Removes the diagnosis remotely, then clears three local stores for the same ear tag number
    /// and diagnosis id: the diagnosis record, its health data and its medication entries.
    /// DiagnosisDataDeleted carries no id, so listeners learn only that a deletion happened.
    /// </summary>
    public virtual async Task DeleteDiagnosisAsync(SubjectDiagnosisData subjectDiagnosisData, string earTagNumber)
    {
      await _webserviceConfigurator.ResetDefaultConfigAsync();
      await
        IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry, _treatmentRegistryNotifier.DeleteAsync(earTagNumber, subjectDiagnosisData.DiagnosisId));

      subjectDiagnosisData.EarTagNumber = earTagNumber;

      await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry, _cachedSubjectDiagnosisDataAccess.DeleteAsync(subjectDiagnosisData));
      await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry, _cachedHealthDataAccess.DeleteDiagnosisDataAsync(earTagNumber, subjectDiagnosisData.DiagnosisId));
      await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry, _cachedMedicationAccess.DeleteDiagnosisDataAsync(earTagNumber, subjectDiagnosisData.DiagnosisId));

      await _messageHub.SendAsync(new DiagnosisDataDeleted());
    }

    /// <summary>
    /// Wraps the synchronous organ-system lookup in a completed task. A null lookup result becomes
    /// an empty list. Any exception is rethrown as DomainException, whose user message falls back
    /// to the localized unknown-error text when the original message is empty.
    /// </summary>
    public virtual async Task<IEnumerable<DiagnoseKeysOrganSystem>> GetOrganSystemsAsync()
    {
      try
      {
        return await Task.FromResult(_diagnosisUtility.GetOrganSystems() ?? new List<DiagnoseKeysOrganSystem>());
      }
      catch (Exception ex)
      {
        throw new DomainException(ex.Message, string.IsNullOrEmpty(ex.Message) ? VALMELIN.Localizations.Localized.msgUnknownError : ex.Message, ex);
      }
    }

    /// <summary>
    /// Submits the diagnosis and takes the id the service assigns. AggregateExtendedFindings and
    /// AggregateFindingLocationCodes are called only after the submit, so the request is built from
    /// the data as given. The published DiagnosisDataSent carries the aggregated object together
    /// with the new id. No cache is written here.
    /// </summary>
    public virtual async Task<long> SaveDiagnosisAsync(DiagnosisData diagnosisData, string eartagNumber)
    {
      await _webserviceConfigurator.ResetDefaultConfigAsync();
      var diagnosisId = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_treatmentRegistryNotifier.SaveAsync(diagnosisData, eartagNumber));

      diagnosisData.AggregateExtendedFindings();
      diagnosisData.AggregateFindingLocationCodes();

      await _messageHub.SendAsync(new DiagnosisDataSent() { DiagnosisId = diagnosisId, Data = diagnosisData });

      return diagnosisId;
    }

    /// <summary>
    /// Replaces the cached medications for one diagnosis with the remote list. Fetching comes
    /// before clearing, so a failed fetch that propagates leaves the old cache in place, and an
    /// empty list leaves the cache empty. Items are saved one at a time, each awaited, so a failure
    /// partway through leaves only the earlier items cached.
    /// </summary>
    public virtual async Task InitializeMedicationsAsync(string earTagNumber, long diagnosisId)
    {
      await _webserviceConfigurator.ResetDefaultConfigAsync();
      var listItems = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_medicationProvider.GetList(earTagNumber, diagnosisId));
      await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry, _cachedMedicationAccess.ClearCachedItems(earTagNumber, diagnosisId));
      foreach (var item in listItems)
      {
        await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry, _cachedMedicationAccess.SaveAsync(item, earTagNumber));
      }
    }

    /// <summary>
    /// Asks the remote provider, not the cache, and fetches the whole list just to test whether it
    /// has any entry.
    /// </summary>
    public virtual async Task<bool> IsMedicationAvailableAsync(string earTagNumber, long diagnosisId)
    {
      await _webserviceConfigurator.ResetDefaultConfigAsync();
      var result = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_medicationProvider.GetList(earTagNumber, diagnosisId));
      return result.Any();
    }

    /// <summary>
    /// Reads only the cached provider. A result that is null, or that does not implement
    /// IList&lt;MedicationListItemData&gt;, is treated as empty and gives null.
    /// </summary>
    public virtual async Task<DateTime?> GetCachedMedicationStartingDateAsync(string earTagNumber, long diagnosisId)
    {
      await _webserviceConfigurator.ResetDefaultConfigAsync();
      var cachedMedications = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_cachedMedicationProvider.GetAsync(earTagNumber, diagnosisId)) as IList<MedicationListItemData> ?? new List<MedicationListItemData>();

      if (cachedMedications.Any())
      {
        // StartDateOfMedication is text, so the descending order is a string order. The first item
        // holds the latest date only when the text sorts like a date, as a zero-padded
        // year-month-day format does. If that one value does not parse, null is returned even when
        // other items hold valid dates.
        var startDate = cachedMedications.OrderByDescending(item => item.StartDateOfMedication).FirstOrDefault()?.StartDateOfMedication;
        if (!DateTime.TryParse(startDate, out DateTime date))
        {
          return null;
        }

        return date;
      }

      return null;
    }
    #endregion Methods
  }
}
