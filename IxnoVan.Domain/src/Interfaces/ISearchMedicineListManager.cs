using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Handles the medicine search lists: filters, compendium assignment, stock medications and the
    /// cached selection of stock or non-stock medicine for the vet diary.
    /// </summary>
    public interface ISearchMedicineListManager
    {
        /// <summary>
        /// Gets stock medication filter list
        /// </summary>
        /// <returns>MedicationListFilter</returns>
        Task<IEnumerable<MedicationListFilter>> GetMedicationFilterListAsync();

        /// <summary>
        /// Sets the compendium into the stock medications
        /// </summary>
        /// <param name="compendium">Compendium for stock medications to assign</param>
        /// <returns>Returns Task</returns>
        Task SetCompendiumAsync(IEnumerable<CompendiumData> compendium);

        /// <summary>
        /// Sets the list of stock medication
        /// </summary>
        /// <param name="stockMedications">stock medications to set</param>
        /// <returns>Returns task</returns>
        Task SetStockMedicationsAsync(IEnumerable<StockMedicationListItemData> stockMedications);

        /// <summary>
        /// Selects of Stock medicine and caches such an action for proceeding for using in vet-diary
        /// </summary>
        /// <param name="medicalCode">medical code of the stock medicine to select</param>
        /// <returns>Returns task</returns>
        Task SelectStockMedicineAsync(string medicalCode);

        /// <summary>
        /// Selects of non-stock medicine and caches such an action for proceeding for using in vet-diary
        /// </summary>
        /// <param name="medicalCode">medical code of the non-stock medicine to select</param>
        /// <returns>Returns task</returns>
        Task SelectNonStockMedicineAsync(string medicalCode);
    }
}
