/*
 * Turns compendium or stock medication data into search list item view models, tagging each with
 * its source type and using the medicine code as Id; Values holds the latest result and starts out
 * empty.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Enums;
using IxnoVan.ItemViewModels;

namespace IxnoVan.ViewModels
{
    public class SearchMedicineItemViewModelList : ISearchMedicineItemViewModelList
    {
        public virtual void Create(IEnumerable<CompendiumData> compendiumList)
        {
            // Select is deferred, so every enumeration of Values builds fresh item view models
            // from the passed sequence; a null input yields an empty sequence.
            Values = compendiumList?.Select(compendiumData => new SearchMedicineListItemViewModel
            {
                MedicineItemType = SearchMedicineItemType.CompendiumType,
                MedicineName     = compendiumData.MedicineName,
                Id               = compendiumData.MedicineCode,
                IsSwissMedic     = compendiumData.IsSwissMedic,
            }) ?? Enumerable.Empty<SearchMedicineListItemViewModel>();
        }
        
        /// <summary>
        /// Same mapping as the compendium overload but tagged Stock, which the selection handler
        /// routes to the stock selection.
        /// </summary>
        public virtual void Create(IEnumerable<StockMedicationListItemData> stockMedicationItems)
        {
            Values = stockMedicationItems?.Select(stockMedication => new SearchMedicineListItemViewModel
            {
                MedicineItemType = SearchMedicineItemType.Stock,
                MedicineName     = stockMedication.MedicineName,
                Id               = stockMedication.MedicineCode,
                IsSwissMedic     = stockMedication.IsSwissMedic,
            }) ?? Enumerable.Empty<SearchMedicineListItemViewModel>();
        }

        public virtual IEnumerable<SearchMedicineListItemViewModel> Values { get; set; } = Enumerable.Empty<SearchMedicineListItemViewModel>();
    }
}
