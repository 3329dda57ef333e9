/*
 * Builds notification requests and passes them to the local notification plugin, either for a
 * caller-chosen time or for now, and can cancel all notifications through it. The channel id and
 * icon name are read from the injected resource provider on every call. Both entries must
 * therefore exist there, or the dictionary indexer throws a KeyNotFoundException.
 */
using System;
using System.Threading.Tasks;
using Plugin.LocalNotification;
using Plugin.LocalNotification.AndroidOption;
using IxnoVan.Net.ToolKits.Interfaces;

namespace IxnoVan.Net.ToolKits.Application.LocalNotification
{
    /// <summary>
    /// Default values that LocalNotificationResourceProvider loads into its dictionary in its
    /// constructor.
    /// </summary>
    internal static class LocalNotificationConstants
    {
        public const string ChannelId = "IxnoVanChannel";
        public const string IconFileName = "icon.png";
    }

    public class LocalNotificationService : ILocalNotificationService
    {
        private readonly ILocalNotificationResourceProvider _localNotificationResourceProvider;
        private readonly INotificationService _notificationService;

        public LocalNotificationService(ILocalNotificationResourceProvider localNotificationResourceProvider)
        {
            _localNotificationResourceProvider = localNotificationResourceProvider;
            // The plugin's shared notification center is taken once, at construction, rather than
            // injected, so every instance works with the same service.
            _notificationService = NotificationCenter.Current;
        }

        public virtual Task SendScheduledNotificationAsync(int id, string title, string message, DateTime scheduleDate, int badgeCount)
        {
            // The Android RTC alarm type schedules against wall-clock time, so a change to the
            // device clock shifts delivery. The message text is sent both as the visible
            // description and as the notification's returning data.
            return _notificationService.Show(new NotificationRequest
            {
                Android = new AndroidOptions
                {
                    ChannelId = _localNotificationResourceProvider.StringResources[ResourceId.ChannelId]
                },
                BadgeNumber = badgeCount,
                Title = title,
                Description = message,
                NotificationId = id,
                Schedule = new NotificationRequestSchedule
                {
                    NotifyTime = scheduleDate,
                    Android = new AndroidScheduleOptions
                    {
                        AlarmType = AndroidAlarmType.Rtc,
                        AllowedDelay = TimeSpan.FromSeconds(10)
                    }
                },
                CategoryType = NotificationCategoryType.Call,
                Image = new NotificationImage
                {
                    ResourceName = _localNotificationResourceProvider.StringResources[ResourceId.ImageResourceFileName]
                },
                ReturningData = message
            });
        }

        public virtual Task SendTotalNotificationAsync(int id, string title, string message, int badgeNumber)
        {
            // Shows the notification at once by scheduling it for the current local time. It uses
            // the recommendation category instead of the call category used for scheduled
            // notifications.
            return _notificationService.Show(new NotificationRequest
            {
                Android = new AndroidOptions
                {
                    ChannelId = _localNotificationResourceProvider.StringResources[ResourceId.ChannelId]
                },
                BadgeNumber = badgeNumber,
                Title = title,
                Description = message,
                NotificationId = id,
                Schedule = new NotificationRequestSchedule
                {
                    NotifyTime = DateTime.Now,
                    Android = new AndroidScheduleOptions
                    {
                        AllowedDelay = TimeSpan.FromSeconds(10),
                        AlarmType = AndroidAlarmType.Rtc
                    }
                },
                CategoryType = NotificationCategoryType.Recommendation,
                Image = new NotificationImage
                {
                    ResourceName = _localNotificationResourceProvider.StringResources[ResourceId.ImageResourceFileName]
                },
                ReturningData = message
            });
        }

        public virtual void DeleteAll()
        {
            // Goes through the plugin's CancelAll, so it is not limited to the ids sent by this
            // instance.
            _notificationService.CancelAll();
        }
    }
}
