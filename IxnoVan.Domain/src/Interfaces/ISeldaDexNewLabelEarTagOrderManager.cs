/*
 * Saves a new label ear tag order for one LabelEartagType and an amount.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.Interfaces
{
    public interface ISeldaDexNewLabelEarTagOrderManager
    {
        Task SaveNewLabelEarTagOrderAsync(LabelEartagType labelEarTagType, int amount);
    }
}
