/*
 * Rebuilds the device's scheduled local notifications for breeding events from calendar actions
 * and sets the app badge. ProcessAlarmNotificationsAsync clears all scheduled notifications and
 * stored records, then loads the alert alarm time. It stores that time and the estrus master data
 * in fields that GetCalculatedAlarmDate and IsPastAlarmExpired read, so those helpers give valid
 * results only after the assignment. GetAlarmActions turns the actions into one summary per local
 * event day and event type, with an alarm date shifted by a per-type number of days. Future
 * summaries are scheduled in alarm order up to a device-dependent cap and saved with the returned
 * ids, and today's summaries set the badge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.Database;
using Taldara.Components.Exceptions;
using Taldara.Components.Globalization;
using Taldara.Components.Utilities;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using Xamarin.Essentials;

namespace IxnoVan.Domain.Managers
{
    public class LocalNotificationManager : ILocalNotificationManager
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IRepository<LocalNotificationData> _localNotificationRepository;
        private readonly ISCMetadataManager _metadataManager;
        private readonly ILocaleRetriever _localeRetriever;
        private readonly IClientNotification _clientNotificationUtil;
        /// <summary>
        /// Set on each ProcessAlarmNotificationsAsync call; only its hour and minute are used.
        /// </summary>
        private DateTime? _alarmTime;
        private EstrusMasterData _estrusMasterData;
        private readonly IDeviceProperties _deviceProperties;

        public LocalNotificationManager(
            IRepository<LocalNotificationData> localNotificationRepository,
            ILocaleRetriever localeRetriever,
            IClientNotification clientNotificationUtil,
            ISCMetadataManager metadataManager,
            IDeviceProperties deviceProperties,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _deviceProperties = deviceProperties ?? throw new ArgumentNullException(nameof(deviceProperties));
            _localNotificationRepository = localNotificationRepository ?? throw new ArgumentNullException(nameof(localNotificationRepository));
            _localeRetriever = localeRetriever ?? throw new ArgumentNullException(nameof(localeRetriever));
            _clientNotificationUtil = clientNotificationUtil ?? throw new ArgumentNullException(nameof(clientNotificationUtil));
            _metadataManager = metadataManager ?? throw new ArgumentNullException(nameof(metadataManager));
        }

        public async Task ProcessAlarmNotificationsAsync(IEnumerable<IActionCalendar> alarmActions,
            EstrusMasterData estrusMasterData)
        {
            try
            {
                // Only the primary VALMELIN number schedules alarms. For other numbers the existing
                // notifications are left in place.
                if (!_valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary)
                {
                    return;
                }
                // Deletion happens before the alarm time is read, so a missing alarm time leaves
                // no notifications scheduled at all.
                await DeleteAllAsync();
                _alarmTime = await _metadataManager.GetAlertAlarmTimeAsync();
                // Assigned before the null check. Both fields must be set before GetAlarmActions
                // runs, because its helpers read them.
                _estrusMasterData = estrusMasterData;
                if (!_alarmTime.HasValue)
                {
                    return;
                }

                var alarmSummaries = GetAlarmActions(alarmActions);

                // Alarms earlier than the current moment are not scheduled, but the ones earlier
                // today still count toward the badge below.
                var futureAlarms = alarmSummaries.Where(x => x.AlarmDate >= DateTime.Now).OrderBy(x => x.AlarmDate).ToList();
                await SendLocalNotificationTaskAsync(futureAlarms);

                var alarms = alarmSummaries.Where(x => x.AlarmDate >= DateTime.Today).ToList();
                UpdateBadgeNumber(alarms);
            }
            catch (Exception e)
            {
                // Any failure, including one from the repository or notification calls, surfaces
                // as a DomainException with the original as its inner exception.
                throw new DomainException(Localized.titleActionCalendar, VALMELIN.Localizations.Localized.msgUnknownError, e);
            }
        }

        private async Task DeleteAllAsync()
        {
            _clientNotificationUtil.DeleteAll();
            await _localNotificationRepository.DeleteAllAsync();
        }

        private async Task SendLocalNotificationTaskAsync(IEnumerable<AlarmSummary> alarms)
        {
            // Reuses the list when the caller passed one, avoiding a second enumeration.
            var allAlarms = alarms as IList<AlarmSummary> ?? alarms.ToList();
            // Caps how many notifications are scheduled: 495 when the manufacturer name,
            // lowercased and trimmed, is samsung, otherwise all of them. On iOS the cap is 63
            // whatever the manufacturer. Take keeps the earliest alarms because the list arrives
            // sorted by alarm date.
            var maxNotification = _deviceProperties.Manufacturer.ToLower().Trim() == "samsung" ? 495 : allAlarms.Count();
            if (DeviceInfo.Platform== DevicePlatform.iOS)
            {
                maxNotification = 63;
            }

            var topNotification = allAlarms.Take(maxNotification);
            foreach (var actionCalendar in topNotification)
            {
                // The id returned by the scheduler is stored, so each saved record matches one
                // scheduled notification.
                var id = _clientNotificationUtil.SendScheduledNotification(actionCalendar.AlarmTitle, 
                    actionCalendar.AlarmMessage, actionCalendar.AlarmDate, actionCalendar.TotalEventCount);
                await _localNotificationRepository.CreateAsync(new LocalNotificationData
                {
                    NotificationId = id,
                    SumOfEventCount = actionCalendar.TotalEventCount,
                    Message = actionCalendar.AlarmMessage,
                    Title = actionCalendar.AlarmTitle,
                    NotifyDate = actionCalendar.AlarmDate,
                });
            }
        }

        private void UpdateBadgeNumber(IEnumerable<AlarmSummary> alarms)
        {
            // Sums event counts, not alarms. For example, summaries today with 3 and 2 events give
            // a badge of 5, and no alarm today gives 0.
            var todayBadgeCount = alarms.Where(w => w.AlarmDate.Date == DateTime.Today).Sum(s => s.TotalEventCount);
            _clientNotificationUtil.SetBadge(todayBadgeCount);
        }

        private string GetAlarmTitle(BreedingNotificationEventType eventType)
        {
            // An event type outside the four cases yields an empty title, but GetAlarmActions only
            // passes the four accepted types.
            var alarmTitle = string.Empty;
            switch (eventType)
            {
                case BreedingNotificationEventType.DryOff:
                    alarmTitle = Localized.EventTypeDryOff;
                    break;
                case BreedingNotificationEventType.EstimatedCalving:
                    alarmTitle = Localized.EventTypeEstimatedCalving;
                    break;
                case BreedingNotificationEventType.NextEstrus:
                    alarmTitle = Localized.EventTypeNextEstrus;
                    break;
                case BreedingNotificationEventType.PregnancyControl:
                    alarmTitle = Localized.EventTypePregnancyControl;
                    break;
            }

            return alarmTitle;
        }

        private List<AlarmSummary> GetAlarmActions(IEnumerable<IActionCalendar> alarmActions)
        {

            // Grouping keeps first-occurrence order, so summaries come out in event-date order.
            // The caller still sorts by alarm date before scheduling.
            alarmActions = alarmActions.OrderBy(a => a.UpcomingEventDate);
            var acceptedEventTypes = new List<BreedingNotificationEventType>
            {
                BreedingNotificationEventType.DryOff,
                BreedingNotificationEventType.EstimatedCalving,
                BreedingNotificationEventType.NextEstrus,
                BreedingNotificationEventType.PregnancyControl
            };

            // Two actions of the same type on the same local event day collapse into one summary
            // with TotalEventCount 2. The alarm date depends only on that day and type, so it
            // never separates them. Alarms past the expiry cutoff are dropped after grouping. The
            // message fills msgAlertMessage with the count and the event date as dd.MM.yy in the
            // current locale's culture.
            return alarmActions.Where(action => acceptedEventTypes.Contains(action.NextUpcomingEventTypeId))
                .Select(action =>
                {
                    var alarmDate = GetCalculatedAlarmDate(action.NextUpcomingEventTypeId, action.UpcomingEventDate);
                    return new{AlarmDate = alarmDate, EventDate = action.UpcomingEventDate.ToLocalTime().Date, action.NextUpcomingEventTypeId};
                })
                .GroupBy(g=>new {g.AlarmDate, g.EventDate, g.NextUpcomingEventTypeId})
                .Select(g=>new {g.Key.AlarmDate, g.Key.EventDate, Total = g.Count(), g.Key.NextUpcomingEventTypeId})
                .ToList()
                .Where(a => !IsPastAlarmExpired(a.AlarmDate))
                .Select(a => new AlarmSummary
                {
                    AlarmDate =a.AlarmDate,
                    TotalEventCount = a.Total,
                    EventType = a.NextUpcomingEventTypeId,
                    EventDate = a.EventDate,
                    AlarmTitle = GetAlarmTitle(a.NextUpcomingEventTypeId),
                    AlarmMessage = string.Format(Localized.msgAlertMessage, a.Total, a.EventDate.ToString("dd.MM.yy", _localeRetriever.GetCurrentLocale().Culture))
                }).ToList();  
        }

        private bool IsPastAlarmExpired(DateTime alarmDate)
        {
            // PastEventsInActionsCalender gives how many days back alarms are kept. With 3, the
            // cutoff is midnight three days before today: an alarm at exactly that moment is kept
            // and an earlier one is dropped.
            var writeOutNoticeAfterEvent = _estrusMasterData.PastEventsInActionsCalender;
            var writeOutNoticeAfterPastEventDate = DateTime.Today.AddDays(- writeOutNoticeAfterEvent);
            return alarmDate < writeOutNoticeAfterPastEventDate;
        }  

        private DateTime GetCalculatedAlarmDate(BreedingNotificationEventType eventTypeId, DateTime eventDate)
        {
            // Types other than the four fall back to no offset.
            var daysFromEvent = 0;
            switch (eventTypeId)
            {
                case BreedingNotificationEventType.NextEstrus:
                    daysFromEvent = _estrusMasterData.AlarmCalculatedNextEstrus;
                    break;
                case BreedingNotificationEventType.PregnancyControl:
                    daysFromEvent = _estrusMasterData.AlarmCalculatedPregnancyControl;
                    break;
                case BreedingNotificationEventType.EstimatedCalving:
                    daysFromEvent = _estrusMasterData.AlarmCalculatedEstimatedCalving;
                    break;
                case BreedingNotificationEventType.DryOff:
                    daysFromEvent = _estrusMasterData.AlarmCalculatedDryOff;
                    break;
            }
            // A null alarm time would mean midnight, though ProcessAlarmNotificationsAsync returns
            // before reaching here in that case.
            var alarmHours = _alarmTime?.Hour??0;
            var alarmMinutes = _alarmTime?.Minute??0;

            // ToLocalTime treats an unspecified kind as UTC and leaves a local one unchanged. For
            // example, AlarmCalculatedNextEstrus = 2 and an alarm time of 06:30 place the estrus
            // alarm at 06:30 two days before the local event day. A negative setting moves the
            // alarm after the event.
            return eventDate.ToLocalTime().Date.AddDays(-daysFromEvent).AddHours(alarmHours).AddMinutes(alarmMinutes);
        }
    }
}
