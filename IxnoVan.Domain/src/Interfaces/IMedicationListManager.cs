/*
 * InitializeStockMedicinesAsync returns the manager itself, after which the caller reads
 * StockMedicines. It also lists the last used other medicines by quantity and the medications for
 * an ear tag and diagnosis.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IMedicationListManager
    {
        IEnumerable<StockMedicationListItemData> StockMedicines { get; }

        Task<IMedicationListManager> InitializeStockMedicinesAsync();

        Task<IEnumerable<OtherMedicineData>> GetLastUsedMedicinesAsync(int qty);

        Task<IEnumerable<MedicationListItemData>> GetMedicationListAsync(string earTagNumber, long diagnosisId);
    }
}
