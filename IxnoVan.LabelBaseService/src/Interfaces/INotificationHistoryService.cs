/*
 * Contract for reading the cow label registration history that belongs to one profile key.
 */
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Responses;

namespace IxnoVan.LabelBaseService.Interfaces
{
  public interface INotificationHistoryService
  {
    Task<NotificationHistoryResponse> GetLabelNotificationHistoryAsync(int profileKey);
  }
}
