using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Manager for the medication list
    /// </summary>
    public class MedicationListManager : IMedicationListManager
    {
        readonly ICachedToppedMedicinesProvider _cachedToppedMedicinesProvider;
        readonly IStockMedicationSetProvider _stockMedicationSetProvider;
        readonly IWebserviceConfigurator _webserviceConfigurator;
        readonly ICachedMedicationProvider _cachedMedicationProvider;

        /// <summary>
        ///  CTOR
        /// </summary>
        /// <param name="cachedMedicationProvider">Cached medication provider</param>
        public MedicationListManager(ICachedMedicationProvider cachedMedicationProvider, 
                                     ICachedToppedMedicinesProvider cachedToppedMedicinesProvider,
                                     IStockMedicationSetProvider stockMedicationSetProvider,
                                     IWebserviceConfigurator webserviceConfigurator)
        {
            // Every dependency is required, so a missing registration fails here at construction
            // instead of at the first call.
            _cachedToppedMedicinesProvider = cachedToppedMedicinesProvider ?? throw new ArgumentNullException(nameof(cachedToppedMedicinesProvider));
            _stockMedicationSetProvider = stockMedicationSetProvider ?? throw new ArgumentNullException(nameof(stockMedicationSetProvider));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _cachedMedicationProvider = cachedMedicationProvider ?? throw new ArgumentNullException(nameof(cachedMedicationProvider));
        }

        /// <summary>
        /// StockMedicines is the property that provide the cached StockMedicationSet
        /// </summary>
        public virtual IEnumerable<StockMedicationListItemData> StockMedicines => _stockMedicationSetProvider.StockMedicationSet;

        /// <summary>
        /// Get the last used medicines
        /// </summary>
        /// <param name="qty">quantity of medicines</param>
        /// <returns>IEnumerable OtherMedicineData</returns>
        public virtual async Task<IEnumerable<OtherMedicineData>> GetLastUsedMedicinesAsync(int qty)
        {
            // Each top medicine maps to exactly one OtherMedicineData, in the order the provider
            // returns them. qty is passed on unchanged, and an empty result gives an empty list.
            List<OtherMedicineData> lastUsedMeds = new List<OtherMedicineData>();

            //Get the last used medicines
            IEnumerable<TopMedicineData> lastTopMedicines = await _cachedToppedMedicinesProvider.GetTopMedicinesAsync(qty);

            //Assign the last used medicines into lastUsedMeds list
            foreach (TopMedicineData m in lastTopMedicines)
            {
                OtherMedicineData med = m.ToOtherMedicineData();
                lastUsedMeds.Add(med);
            }

            // The list is materialized, so callers can enumerate it more than once without calling
            // the provider again.
            return lastUsedMeds;
        }

        /// <summary>
        /// Get medication list
        /// </summary>
        /// <returns>Medication list</returns>
        public virtual async Task<IEnumerable<MedicationListItemData>> GetMedicationListAsync(string earTagNumber, long diagnosisId)
        {
            // Failures of the cached provider go through IxnoVanWSExceptionHandler, and the items
            // come back as the provider returns them.
            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_cachedMedicationProvider.GetAsync(earTagNumber, diagnosisId));
        }

        /// <summary>
        /// Initialize the stock medication list
        /// </summary>
        /// <returns>IMedicationListManager interface</returns>
        public virtual async Task<IMedicationListManager> InitializeStockMedicinesAsync()
        {
            // Reseting the Webservice configuration
            await _webserviceConfigurator.ResetDefaultConfigAsync();

            // Get the main and the favourite medicines from the webservice
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleMedicationList, _stockMedicationSetProvider.InitializeSet());

            // The manager is returned only after both the reset and the set initialization have
            // completed, so StockMedicines can be read straight from the awaited result.
            return this;
        }
    }
}
