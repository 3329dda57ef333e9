/*
 * Exposes the list of history item view models, the selected item and the latest entry, all
 * settable. Initialize and Refresh both take the domain's ICombinedEstrusHistory as their input.
 */
using System.Collections.Generic;
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;

namespace IxnoVan.Models
{
    /// <summary>A cow's combined estrus history as item view models, newest first.</summary>
    public interface IEstrusHistoryModel
    {
        IEnumerable<ICombinedEstrusHistoryItemViewModel> CombinedList { get; set; }
        ICombinedEstrusHistoryItemViewModel SelectedItem { get; set; }
        ICombinedEstrusHistoryItemViewModel LatestEntry { get; set; }
        void Initialize(ICombinedEstrusHistory combinedEstrusHistory);
        void Refresh(ICombinedEstrusHistory combinedEstrusHistory);
    }
}
