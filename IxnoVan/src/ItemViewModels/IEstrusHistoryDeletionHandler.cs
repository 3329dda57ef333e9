using System;
using System.Threading.Tasks;
using IxnoVan.Models;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Deletes the latest estrus history entry after the user confirms.</summary>
    public interface IEstrusHistoryDeletionHandler
    {
        Task DeleteEstrusHistoryAsync(ICombinedEstrusHistoryItemModel selectedEstrus, ICombinedEstrusHistoryItemModel lastEstrusEntry);
        Action<bool> OnConfirmedDeleteEstrusAsync(ICombinedEstrusHistoryItemModel selectedEstrus);
    }
}
