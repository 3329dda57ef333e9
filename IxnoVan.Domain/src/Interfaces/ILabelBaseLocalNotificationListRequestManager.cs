/*
 * Requests the label notification list; the returned task carries no data.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILabelBaseLocalNotificationListRequestManager
    {
        Task RequestLabelNotificationListAsync();
    }
}
