using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Handles stock medication 
    /// </summary>
    public interface IStockMedicationManager
    {
        /// <summary>
        /// Saves the medicine
        /// </summary>
        /// <param name="medication">Nullable StockMedicationData</param>
        /// <param name="eartagNumber">Eartag of the cow</param>
        /// <returns>Returns long of repository affected, or -1 for failed operation</returns>
        Task<long> SaveMedicineAsync(StockMedicationData medication, string eartagNumber);

        /// <summary>
        /// Determines any husbandry is bioFarm type
        /// </summary>
        /// <returns>True, any is BioFarm. False, vice versa.</returns>
        Task<bool> IsHusbandryBioFarmAsync();

        /// <summary>
        /// Gets the list of stock medications
        /// </summary>
        /// <returns>Enumerable collection of StockMedicationListItemData</returns>
        Task<IEnumerable<StockMedicationListItemData>> GetStockMedicinesAsync();

        /// <summary>
        /// Gets the age of the cattle, if the AgeInMonth is null, the medication age rule get applied with AgeInWeek
        /// </summary>
        /// <param name="earTagNumber">EarTag number of the cow</param>
        /// <returns>Age in month if not null, otherwise AgeInWeeks</returns>
        Task<int?> GetCattleAgeAsync(string earTagNumber);

        /// <summary>
        /// Gets the last saved persisted source marker using the med code "BATCH".
        /// </summary>
        /// <returns>MedSecHerd or MedStock. Null for items not been saved before</returns>
        Task<string> GetLastPersistentMedicineSourceAsync();
    }
}
