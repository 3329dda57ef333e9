/*
 * Loads health records, diagnosis details and medications for an animal's ear tag from remote
 * providers and routes them through a local cache. Each public method first awaits the webservice
 * configurator reset, then fetches, then writes to the cache. Two of them read the result back
 * through a cached provider, so callers receive what the cache holds rather than the raw response.
 * For health data and medications, the cache is cleared for the key before the new items are
 * saved. Remote calls and cache writes go through
 * IxnoVanWSExceptionHandler.HandleRequestTaskAsync, and the cache writes pass a localized title.
 */
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Webservice.Exceptions;
using IxnoVan.Webservice.Interfaces;
using Xamarin.Essentials;

namespace IxnoVan.Domain.Managers
{
    public class HealthDataListManager : IHealthDataListManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IMedicationProvider _medicationProvider;
        /// <summary>
        /// Each Cached…Access field is only used to clear or save cache entries, and each
        /// Cached…Provider field only to read them back.
        /// </summary>
        private readonly ICachedMedicationAccess _cachedMedicationAccess;
        private readonly ICachedSubjectDiagnosisDataAccess _cachedSubjectDiagnosisDataAccess;
        private readonly ICachedSubjectDiagnosisDataProvider _cachedSubjectDiagnosisDataProvider;
        private readonly ICachedHealthDataAccess _cachedHealthDataAccess;
        private readonly ICachedHealthDataProvider _cachedHealthDataProvider;
        private readonly ITreatmentRegistryProvider _treatmentRegistryProvider;
        private readonly IHealthDataProvider _healthDataProvider;

        public HealthDataListManager(
            IHealthDataProvider healthDataProvider,
            ITreatmentRegistryProvider treatmentRegistryProvider,
            ICachedHealthDataProvider cachedHealthDataProvider,
            ICachedHealthDataAccess cachedHealthDataAccess,
            ICachedSubjectDiagnosisDataProvider cachedSubjectDiagnosisDataProvider,
            ICachedSubjectDiagnosisDataAccess cachedSubjectDiagnosisDataAccess,
            IWebserviceConfigurator webserviceConfigurator,
            IMedicationProvider medicationProvider,
            ICachedMedicationAccess cachedMedicationAccess)
        {
            // Every dependency is required; a null argument throws ArgumentNullException before
            // the manager can be used.
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _cachedMedicationAccess = cachedMedicationAccess ?? throw new ArgumentNullException(nameof(cachedMedicationAccess));
            _cachedSubjectDiagnosisDataAccess = cachedSubjectDiagnosisDataAccess ?? throw new ArgumentNullException(nameof(cachedSubjectDiagnosisDataAccess));
            _cachedSubjectDiagnosisDataProvider = cachedSubjectDiagnosisDataProvider ?? throw new ArgumentNullException(nameof(cachedSubjectDiagnosisDataProvider));
            _cachedHealthDataAccess = cachedHealthDataAccess ?? throw new ArgumentNullException(nameof(cachedHealthDataAccess));
            _cachedHealthDataProvider = cachedHealthDataProvider ?? throw new ArgumentNullException(nameof(cachedHealthDataProvider));
            _treatmentRegistryProvider = treatmentRegistryProvider ?? throw new ArgumentNullException(nameof(treatmentRegistryProvider));
            _healthDataProvider = healthDataProvider ?? throw new ArgumentNullException(nameof(healthDataProvider));
            _medicationProvider = medicationProvider ?? throw new ArgumentNullException(nameof(medicationProvider));
        }
        
        /// <summary>
        /// Should only call on online scenario
        /// </summary>
        /// <exception cref="SafeException"></exception>
        /// <exception cref="IxnoVanWSException"></exception>
        public virtual async Task<SubjectDiagnosisData> GetSubjectDiagnosisDataAsync(string earTagNumber, long diagnosisId)
        {
            // Awaited first in each public method, so the requests below only start once the reset
            // has finished.
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            var diagnosisData = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _treatmentRegistryProvider.GetDiagnosisDataAsync(earTagNumber, diagnosisId));
            // The fetched diagnosis is stored under both the ear tag and the diagnosis id, the
            // same key pair used to read it back on the next line.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry,
                _cachedSubjectDiagnosisDataAccess.SaveAsync(diagnosisData, earTagNumber, diagnosisId));
            // Returns the cached copy rather than diagnosisData, so the caller gets the data as
            // the cache provider yields it.
            return await _cachedSubjectDiagnosisDataProvider.GetAsync(earTagNumber, diagnosisId);
        }
        
        public virtual async Task<IEnumerable<HealthData>> GetHealthDataListAsync(string earTagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // The private helper runs the fetch, clear, save and read-back cycle; if it yields
            // null, an empty list is returned, so callers never receive null.
            return await CachedDataOnGettingHealthDataListAsync(earTagNumber) ?? new List<HealthData>();
        }
        
        public virtual async Task InitializeMedicationsAsync(string earTagNumber, long diagnosisId)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // Medications are fetched per ear tag and diagnosis id.
            var listItems = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _medicationProvider.GetList(earTagNumber, diagnosisId));
            // The clear for this ear tag and diagnosis id is awaited before the first save, so it
            // cannot act on items stored by this call.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry,
                _cachedMedicationAccess.ClearCachedItems(earTagNumber, diagnosisId));
            foreach (var listItem in listItems)
            {
                // Items are saved one at a time, each awaited, and keyed by ear tag only, unlike
                // the clear above, which also takes the diagnosis id.
                await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentRegistry,
                    _cachedMedicationAccess.SaveAsync(listItem, earTagNumber));
            }
        }
        
        private async Task<IEnumerable<HealthData>?> CachedDataOnGettingHealthDataListAsync(string earTagNumber)
        {
            // A null result becomes an empty list, so an empty fetch still clears this ear tag's
            // cache and then saves nothing.
            var healthDataList = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _healthDataProvider.GetListAsync(earTagNumber)) ?? new List<HealthData>();
            // Clearing is awaited before any save, so it cannot act on records stored in this
            // call.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleHealthDataList,
                _cachedHealthDataAccess.ClearAsync(earTagNumber));
            foreach (var healthData in healthDataList)
            {
                // Each record is saved under the ear tag and awaited in turn, not in parallel.
                await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleHealthDataList,
                    _cachedHealthDataAccess.SaveAsync(healthData, earTagNumber));
            }
            // The returned list is read back from the cache and copied with ToList; a null read
            // becomes an empty list.
            return (await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleHealthDataList,
                _cachedHealthDataProvider.GetListAsync(earTagNumber)))?.ToList() ?? new List<HealthData>();
        }
    }
}
