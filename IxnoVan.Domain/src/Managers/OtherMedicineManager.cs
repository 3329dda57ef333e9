/*
 * Saves, updates and deletes medicine entries for an animal. Each change goes first to the
 * medication webservice, then into the cached medication store and the cached topped-medicines
 * store, and then a message is sent on the hub. Every write path resets the default webservice
 * configuration before its remote call. Alongside these it offers read helpers: the sorted
 * medicine compendium, whether any selected ZO membership is a bio farm, an animal's age in days,
 * and the last stored medicine source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Responses;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Managers;
using static IxnoVan.Domain.IxnoVanWSExceptionHandler;

namespace IxnoVan.Domain.Managers
{
    public class OtherMedicineManager : IOtherMedicineManager
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IAnimalStatusManager _animalStatusManager;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly ICompendiumProvider _compendiumProvider;
        private readonly ICachedToppedMedicinesAccess _cachedToppedMedicinesAccess;
        private readonly IMedicationAccess _medicationAccess;
        private readonly IMessageHub _messageHub;
        private readonly ICachedMedicationAccess _cachedMedicationAccess;
        private readonly ICachedMedicationProvider _cachedMedicationProvider;

        public OtherMedicineManager(
            IMedicationAccess medicationAccess,
            IMessageHub messageHub,
            ICachedMedicationAccess cachedMedicationAccess,
            ICachedMedicationProvider cachedMedicationProvider,
            ICachedToppedMedicinesAccess cachedToppedMedicinesAccess,
            ICompendiumProvider compendiumProvider,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            IAnimalStatusManager animalStatusManager,
            IWebserviceConfigurator webserviceConfigurator)
        {
            _medicationAccess = medicationAccess ?? throw new ArgumentNullException(nameof(medicationAccess));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _compendiumProvider = compendiumProvider ?? throw new ArgumentNullException(nameof(compendiumProvider));
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _animalStatusManager = animalStatusManager ?? throw new ArgumentNullException(nameof(animalStatusManager));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _cachedToppedMedicinesAccess = cachedToppedMedicinesAccess ?? throw new ArgumentNullException(nameof(cachedToppedMedicinesAccess));
            _cachedMedicationAccess = cachedMedicationAccess ?? throw new ArgumentNullException(nameof(cachedMedicationAccess));
            _cachedMedicationProvider = cachedMedicationProvider;
        }

        public virtual async Task<long> SaveMedicineAsync(OtherMedicineData medication, string eartagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            var resultMedicine = await HandleRequestTaskAsync<RegisterZoMedicationResponse>(_medicationAccess.SaveAsync(medication, eartagNumber));

            // The MedicationId returned by the server keys both cache writes and the
            // OtherMedicineSent message, so the remote save must finish before any local step.
            var resultMedicationId = resultMedicine.MedicationId;

            await _cachedMedicationAccess.SaveAsync(medication, eartagNumber, resultMedicationId);
            await _cachedToppedMedicinesAccess.SaveOtherMedicineAsync(medication, resultMedicationId);

            await _messageHub.SendAsync(new OtherMedicineSent() { MedicationId = resultMedicationId });

            return resultMedicationId;
        }

        public virtual async Task<IEnumerable<CompendiumData>> GetCompendiumAsync()
        {
            var products = await HandleRequestTaskAsync(_compendiumProvider.GetAsync(new DateTime(2000, 1, 1)));
            // Ordered by MedicineName, ascending, with the default string comparison; the provider
            // gets the same fixed start date on every call.
            return products.OrderBy(cmp => cmp.MedicineName).AsEnumerable();
        }

        public virtual async Task DeleteMedicineAsync(string earTagNumber, long diagnosisId, long medicationId)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            // Order matters: first the remote delete, then the cached medication row addressed by
            // ear tag, diagnosis and medication id, then the topped-medicines entry by medication
            // id alone, and only then MedicineDeleted.
            await HandleRequestTaskAsync(Localized.titleOtherMedicine, _medicationAccess.DeleteAsync(earTagNumber, medicationId));

            await HandleRequestTaskAsync(Localized.titleOtherMedicine, _cachedMedicationAccess.DeleteOtherMedicineDataAsync(earTagNumber, diagnosisId, medicationId));
            await _cachedToppedMedicinesAccess.DeleteOtherMedicineAsync(medicationId);
            await _messageHub.SendAsync(new MedicineDeleted());
        }

        public virtual async Task UpdateMedicineAsync(OtherMedicineData medication, string earTagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // The id sent to the service comes from medication.MedicationId, so the object must
            // already carry the id returned by an earlier save.
            await HandleRequestTaskAsync(
                Localized.titleOtherMedicine,
                _medicationAccess.UpdateAsync(medication, earTagNumber, medication.MedicationId));

            await HandleRequestTaskAsync(
                Localized.titleOtherMedicine,
                _cachedMedicationAccess.UpdateOtherMedicineDataAsync(medication, earTagNumber));

            await _cachedToppedMedicinesAccess.UpdateOtherMedicineAsync(medication);
            await _messageHub.SendAsync(new MedicineUpdated());
        }

        public virtual async Task<bool> IsHusbandryBioFarmAsync()
        {
            // True when at least one ZO membership is a bio farm; an empty membership list gives
            // false.
            return await Task.FromResult(_valmelinNumberSelectionStatus.ZoMemberships.Any(zm => zm.IsBioFarm));
        }

        public virtual async Task<int?> GetCattleAgeAsync(string earTagNumber)
        {
            var result = await HandleRequestTaskAsync<CattleStateDataV2>(_animalStatusManager.GetCattleStateAsync(earTagNumber));

            // A null response and a null age both become 0, so the returned value is never null
            // and an unknown age reads the same as zero days.
            return result?.CattleAgeInDays ?? 0;
        }

        public virtual Task<string> GetLastPersistentMedicineSourceAsync()
        {
            // The provider's task is returned without awaiting it, so its exceptions surface at
            // the caller's await.
            return _cachedMedicationProvider.GetLastMedicineSourceAsync();
        }
    }
}
