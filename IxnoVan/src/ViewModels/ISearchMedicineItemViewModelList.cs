/*
 * Creates medicine search items synchronously from compendium or stock medication data, readable
 * through Values.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using System.Collections.Generic;

namespace IxnoVan.ViewModels
{
    public interface ISearchMedicineItemViewModelList
    {
        IEnumerable<SearchMedicineListItemViewModel> Values { get; }
        void Create(IEnumerable<CompendiumData> compendiumList);
        void Create(IEnumerable<StockMedicationListItemData> stockMedicationItems);
    }
}
