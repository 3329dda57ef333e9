/*
 * Schedules a titled notification with a badge count and returns a string; also sets the badge
 * number or deletes all notifications.
 */
using System;

namespace IxnoVan.Domain.Interfaces
{
    public interface IClientNotification
    {
        string SendScheduledNotification(string title, string message, DateTime scheduleDate, int badgeCount);

        void SetBadge(int badgeNumber);
        void DeleteAll();
    }
}
