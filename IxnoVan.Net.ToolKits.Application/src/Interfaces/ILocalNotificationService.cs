using System;
using System.Threading.Tasks;

namespace IxnoVan.Net.ToolKits.Interfaces
{
    /// <summary>
    /// Sends local notifications to the device, now or at a given time, and cancels them all.
    /// </summary>
    public interface ILocalNotificationService
    {
        Task SendScheduledNotificationAsync(int id, string title, string message, DateTime scheduleDate, int badgeCount);
        Task SendTotalNotificationAsync(int id, string title, string message, int badgeNumber);
        void DeleteAll();
    }
}
