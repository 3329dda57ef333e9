/*
 * Connects stock medication work to the webservice: it loads the stock list through the set
 * provider, reads a cattle's age from its state, and registers a medication. Webservice tasks go
 * through IxnoVanWSExceptionHandler.HandleRequestTaskAsync. The webservice configuration is reset
 * to its default before both the stock load and the save. A save submits the request first, then
 * caches the medication locally and publishes StockMedicineSent, both using the server's
 * medication id. The bio farm check is true when any membership in the current selection status is
 * a bio farm.
 */
namespace IxnoVan.Domain.Managers
{
    using Taldara.Components.ComponentMessaging;
    using IxnoVan.Common.Interfaces;
    using IxnoVan.Domain.DataObjects;
    using IxnoVan.Domain.Event_Messages;
    using IxnoVan.Domain.Interfaces;
    using IxnoVan.Localizations;
    using IxnoVan.Webservice.Interfaces;
    using IxnoVan.Webservice.Requests;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using VALMELIN.AnimalTracing;
    using VALMELIN.Domain.Managers;

    /// <inheritdoc />
    public class StockMedicationManager : IStockMedicationManager
    {
        private readonly IIxnoVanWS _webservice;
        private readonly IMessageHub _messageHub;
        private readonly ICachedMedicationAccess _cachedMedicationAccess;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IStockMedicationSetProvider _stockMedicationSetProvider;
        private readonly IAnimalStatusManager _animalStatusManager;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        /// <summary>
        /// Used only by GetLastPersistentMedicineSourceAsync.
        /// </summary>
        private readonly ICachedMedicationProvider _cachedMedicationProvider;

        /// <summary>
        /// Throws ArgumentNullException for any null dependency except cachedMedicationProvider,
        /// which is stored as passed.
        /// </summary>
        public StockMedicationManager(IIxnoVanWS webservice, IMessageHub messageHub, ICachedMedicationAccess cachedMedicationAccess, IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, IStockMedicationSetProvider stockMedicationSetProvider, IAnimalStatusManager animalStatusManager, IWebserviceConfigurator webserviceConfigurator, ICachedMedicationProvider cachedMedicationProvider)
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _cachedMedicationAccess = cachedMedicationAccess ?? throw new ArgumentNullException(nameof(cachedMedicationAccess));
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _stockMedicationSetProvider = stockMedicationSetProvider ?? throw new ArgumentNullException(nameof(stockMedicationSetProvider));
            _animalStatusManager = animalStatusManager ?? throw new ArgumentNullException(nameof(animalStatusManager));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _cachedMedicationProvider = cachedMedicationProvider;
        }

        /// <inheritdoc />
        public virtual async Task<IEnumerable<StockMedicationListItemData>> GetStockMedicinesAsync()
        {
            // Resets the webservice configuration before each stock request.
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // The localized title is passed along with the set's initialization task.
            // StockMedicationSet is read only after that task has been awaited, so it holds the
            // list this call loaded.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleStockMedicine, _stockMedicationSetProvider.InitializeSet());

            return _stockMedicationSetProvider.StockMedicationSet;
        }

        /// <inheritdoc />
        public virtual async Task<int?> GetCattleAgeAsync(string earTagNumber)
        {
            // The state request is handed to the exception handler before its result is read. The
            // age is in days and may be null.
            var cattleState = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync<CattleStateDataV2>(_animalStatusManager.GetCattleStateAsync(earTagNumber));
            return cattleState.CattleAgeInDays;
        }

        /// <inheritdoc />
        public virtual Task<string> GetLastPersistentMedicineSourceAsync() => _cachedMedicationProvider.GetLastMedicineSourceAsync();

        /// <inheritdoc />
        public virtual async Task<long> SaveMedicineAsync(StockMedicationData medication, string eartagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // Copies the medication field by field into the webservice request. A field added to
            // either type must be mapped here to be sent.
            var registerZoMedicationRequest = new RegisterZoMedicationRequest
            {
                CriticalAntibiotics = medication.IsCriticalAntibiotics,
                DiagnosisId = medication.DiagnosisId,
                DoubleWithdrawalTime = medication.IsDoubleWithdrawalTime,
                InjectionPointWithdrawalTime = medication.InjectionPointWithdrawalTime,
                MeatWithdrawalTime = medication.MeatWithdrawalTime,
                MedicineAmount = medication.MedicineAmount,
                MedicineFromStockCode = medication.MedicineFromStockCode,
                Remarks = medication.Remarks,
                StartDateOfMedication = medication.StartDateOfMedication,
                MilkWithdrawalTime = medication.MilkWithdrawalTime,
                OrganWithdrawalTime = medication.OrganWithdrawalTime,
                NumberOfTreatments = medication.NumberOfTreatments,
                TreatmentInterval = medication.TreatmentInterval,
                MedicineCode = medication.MedicineCode,
                MedicineSource = medication.MedicineSource,
                EndDateOfMedication = medication.EndDateOfMedication,
                MedicineName = medication.MedicineName,
                MedicineUnit = medication.MedicineUnit
            };

            // Submitting comes first because the cache entry, the message and the return value all
            // need the MedicationId from the response.
            var responseContract = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_webservice.SubmitMedicineAsync(registerZoMedicationRequest, eartagNumber));
            // The cache entry is keyed by ear tag and the server id, so it is written only once
            // the submit has returned a response.
            await _cachedMedicationAccess.SaveAsync(medication, eartagNumber, responseContract.MedicationId);
            // Published after the cache write, carrying the same id.
            await _messageHub.SendAsync(new StockMedicineSent() { MedicationId = responseContract.MedicationId });
            return responseContract.MedicationId;
        }

        /// <inheritdoc />
        public virtual async Task<bool> IsHusbandryBioFarmAsync()
            => await System.Threading.Tasks.Task.FromResult(_valmelinNumberSelectionStatus.ZoMemberships.Any(zm => zm.IsBioFarm));
    }
}
