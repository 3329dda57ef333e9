/*
 * Keeps two medicine lists handed in by callers, a stock list and a compendium. When a medicine
 * code is chosen, it publishes a MedicineSelected message through the message hub for the matching
 * entry. The set methods must run before selecting; otherwise selection searches the initial empty
 * lists. The filter list is built fresh on each call with three localized entries, indexed 0 to 2.
 */
namespace IxnoVan.Domain.Managers
{
    using Taldara.Components.ComponentMessaging;
    using IxnoVan.Domain.DataObjects;
    using IxnoVan.Domain.Event_Messages;
    using IxnoVan.Domain.Interfaces;
    using IxnoVan.Localizations;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Holds the medicines available for selection and publishes the selected medicine
    /// </summary>
    /// <seealso cref="IxnoVan.Domain.Interfaces.ISearchMedicineListManager" />
    public class SearchMedicineListManager : ISearchMedicineListManager
    {
        private readonly IMessageHub _messageHub;

        /// <summary>
        /// Starts empty, so a selection made before SetCompendiumAsync finds no match instead of
        /// failing on null.
        /// </summary>
        protected virtual IEnumerable<CompendiumData> Compendium { get; set; } = new List<CompendiumData>();

        protected virtual IEnumerable<StockMedicationListItemData> StockMedications { get; set; } = new List<StockMedicationListItemData>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchMedicineListManager" /> class.
        /// </summary>
        /// <param name="messageHub"></param>
        /// <exception cref="System.ArgumentNullException">messageHub</exception>
        public SearchMedicineListManager(IMessageHub messageHub)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        /// <inheritdoc/>
        public virtual async Task<IEnumerable<MedicationListFilter>> GetMedicationFilterListAsync()
            => await Task.FromResult(new List<MedicationListFilter>
            {
                new MedicationListFilter {Index = 0, Description = Localized.medicationListFilterItem0},
                new MedicationListFilter {Index = 1, Description = Localized.medicationListFilterItem1},
                new MedicationListFilter {Index = 2, Description = Localized.medicationListFilterItem2}
            });

        /// <inheritdoc/>
        public virtual async Task SetCompendiumAsync(IEnumerable<CompendiumData> compendium)
        {
            // Keeps the caller's sequence as given; it is enumerated again on each selection.
            this.Compendium = compendium;
            // Completes immediately; the method does no asynchronous work.
            await Task.FromResult(false);
        }

        /// <inheritdoc/>
        public virtual async Task SetStockMedicationsAsync(IEnumerable<StockMedicationListItemData> stockMedications)
        {
            this.StockMedications = stockMedications;
            await Task.FromResult(false);
        }

        /// <inheritdoc/>
        public virtual async Task SelectStockMedicineAsync(string medicalCode)
        {
            // string.Equals is ordinal and case-sensitive, and the first match wins. With no
            // match, FirstOrDefault yields null, and that null is sent in the message.
            var selectedMedicine = StockMedications.FirstOrDefault(med => med.MedicineCode.Equals(medicalCode));
            await _messageHub.SendAsync(new MedicineSelected(selectedMedicine));
        }

        /// <inheritdoc/>
        public virtual async Task SelectNonStockMedicineAsync(string medicalCode)
        {
            // Same lookup, but against the compendium, for medicines not held in stock.
            var selectedMedicine = Compendium.FirstOrDefault(med => med.MedicineCode.Equals(medicalCode));
            await _messageHub.SendAsync(new MedicineSelected(selectedMedicine));
        }
    }
}
