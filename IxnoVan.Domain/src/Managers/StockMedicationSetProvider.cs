/*
 * Fetches the stock medicines from the webservice, maps each one to a list item and replaces
 * StockMedicationSet with the result. InitializeSet returns the provider itself, so callers can
 * read the set from the awaited result.
 */
namespace IxnoVan.Domain.Managers
{
    using IxnoVan.Domain.DataObjects;
    using IxnoVan.Domain.Interfaces;
    using IxnoVan.Webservice.Interfaces;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <inheritdoc />
    public class StockMedicationSetProvider : IStockMedicationSetProvider
    {
        private readonly IIxnoVanWS _webservice;

        public virtual IEnumerable<StockMedicationListItemData> StockMedicationSet { get; set; } = new List<StockMedicationListItemData>();

        public StockMedicationSetProvider(IIxnoVanWS webservice)
        {
            _webservice = webservice;
        }

        /// <inheritdoc />
        public virtual async Task<IStockMedicationSetProvider> InitializeSet()
        {
            var medicationsResponse = await _webservice.GetStockMedicinesAsync();

            var list = new List<StockMedicationListItemData>();
            var index = 0;
            foreach (var responseMedication in medicationsResponse)
            {
                var stockMedication = DTOMapper.ToDomainModel(responseMedication);
                // The index follows response order starting at 0, e.g. three medicines get 0, 1
                // and 2.
                stockMedication.Index = index++;
                list.Add(stockMedication);
            }

            // Assigned only after every item is mapped, so an exception during the fetch or the
            // mapping leaves the previous set in place.
            this.StockMedicationSet = new List<StockMedicationListItemData>(list);
            return this;
        }
    }
}
