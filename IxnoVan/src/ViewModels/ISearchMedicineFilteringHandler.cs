/*
 * Holds the filtered medicine items and the selected filter; one async call selects a filter,
 * another returns a prefiltered list.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISearchMedicineFilteringHandler
    {        
        IEnumerable<SearchMedicineListItemViewModel> FilteredMedications { get; }
        SelectedFilterValue SelectedFilterValue { get; }
        Task SelectFilterAsync();
        Task<IEnumerable<SearchMedicineListItemViewModel>> PreFilterMedicationsAsync();                
    }
}
