// Stand-in for Plugin.LocalNotification: the notifications shown or scheduled are kept in memory
// and listed; cancelling removes them. This machine has no notification bar.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.LocalNotification.AndroidOption;

namespace Plugin.LocalNotification
{
    public enum NotificationCategoryType
    {
        None,
        Alarm,
        Call,
        Email,
        Error,
        Event,
        Message,
        Progress,
        Promo,
        Recommendation,
        Reminder,
        Service,
        Social,
        Status,
        System,
        Transport
    }

    public class NotificationImage
    {
        public string ResourceName { get; set; }
    }

    public class NotificationRequestSchedule
    {
        public DateTime? NotifyTime { get; set; }
        public AndroidScheduleOptions Android { get; set; } = new AndroidScheduleOptions();
    }

    public class NotificationRequest
    {
        public int NotificationId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int BadgeNumber { get; set; }
        public string ReturningData { get; set; }
        public NotificationCategoryType CategoryType { get; set; }
        public NotificationImage Image { get; set; }
        public NotificationRequestSchedule Schedule { get; set; } = new NotificationRequestSchedule();
        public AndroidOptions Android { get; set; } = new AndroidOptions();
    }

    public interface INotificationService
    {
        Task<bool> Show(NotificationRequest request);
        bool CancelAll();
        Task<IList<NotificationRequest>> GetPendingNotificationList();
    }

    public static class NotificationCenter
    {
        public static INotificationService Current { get; set; } = new KeptNotifications();

        class KeptNotifications : INotificationService
        {
            readonly List<NotificationRequest> _requests = new List<NotificationRequest>();

            /// <summary>
            /// Nothing is shown or timed here. Schedule.NotifyTime is not read, and each request
            /// stays in the list that GetPendingNotificationList returns until CancelAll or a
            /// request with the same id replaces it. The plugin instead shows the notification at
            /// that time and lists as pending only those not yet delivered.
            /// </summary>
            public Task<bool> Show(NotificationRequest request)
            {
                lock (_requests)
                {
                    // A request with the id of an earlier one replaces it, as on the phone.
                    _requests.RemoveAll(r => r.NotificationId == request.NotificationId);
                    _requests.Add(request);
                }
                return Task.FromResult(true);
            }

            public bool CancelAll()
            {
                lock (_requests)
                    _requests.Clear();
                return true;
            }

            public Task<IList<NotificationRequest>> GetPendingNotificationList()
            {
                lock (_requests)
                    return Task.FromResult<IList<NotificationRequest>>(_requests.ToList());
            }
        }
    }
}

namespace Plugin.LocalNotification.AndroidOption
{
    public enum AndroidAlarmType
    {
        ElapsedRealtime,
        ElapsedRealtimeWakeup,
        Rtc,
        RtcWakeup
    }

    public class AndroidOptions
    {
        public string ChannelId { get; set; }
    }

    public class AndroidScheduleOptions
    {
        public AndroidAlarmType AlarmType { get; set; } = AndroidAlarmType.Rtc;
        public TimeSpan? AllowedDelay { get; set; }
    }
}
