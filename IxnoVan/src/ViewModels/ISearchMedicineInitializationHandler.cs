/*
 * Builds medicine search items from either compendium data or stock medication items, exposing
 * them through Medications.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISearchMedicineInitializationHandler
    {
        IEnumerable<SearchMedicineListItemViewModel> Medications { get; }
        Task InitializeSearchMedicineListItemsAsync(IEnumerable<CompendiumData> compendiums);
        /// <summary>
        /// Shares its name with the compendium overload; the argument's type decides which overload
        /// runs.
        /// </summary>
        Task InitializeSearchMedicineListItemsAsync(IEnumerable<StockMedicationListItemData> stockMedicationItems);                
    }
}
