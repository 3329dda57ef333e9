/*
 * Rebuilds the device's scheduled local notifications for breeding events from a set of action
 * calendar entries. ProcessAlarmNotificationsAsync loads the alarm time of day, stores the estrus
 * master data, and clears all existing notifications and their stored records. If entries exist
 * and an alarm time is set, it groups them into alarm summaries, filters and caps them per
 * platform, then schedules and persists each one. GetCalculatedAlarmDate, IsPastAlarmExpired and
 * the send path read the alarm time and master data from fields, so these must be set first.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Net.ToolKits.Interfaces;
using IxnoVan.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Taldara.Components;
using Taldara.Components.Database;
using Taldara.Components.Exceptions;
using Taldara.Components.Globalization;

namespace IxnoVan.ViewModels
{
    public class LocalNotificationProcess : ILocalNotificationProcess
    {
        private readonly IRepository<LocalNotificationData> _localNotificationRepository;
        private readonly ILocalNotificationService _localNotificationService;
        private readonly ILocalNotifIdGenerator _localNotifIdGenerator;
        private readonly IDeviceProperties _deviceProperties;
        private readonly ISCMetadataManager _metadataManager;
        private readonly ILocaleRetriever _localeRetriever;

        /// <summary>
        /// Set at the start of each ProcessAlarmNotificationsAsync call; supplies the per-type day
        /// offsets and the past-event window.
        /// </summary>
        private EstrusMasterData _estrusMasterData;
        /// <summary>
        /// Time of day used for every alarm; while null, nothing is sent because
        /// CanSendLocalNotification returns false.
        /// </summary>
        private DateTime? _alarmTime;

        public LocalNotificationProcess(IRepository<LocalNotificationData> localNotificationRepository,
            ILocaleRetriever localeRetriever,
            ISCMetadataManager metadataManager,
            IDeviceProperties deviceProperties,
            ILocalNotificationService localNotificationService,
            ILocalNotifIdGenerator localNotifIdGenerator)
        {
            _localNotificationService = localNotificationService ?? throw new ArgumentNullException(nameof(localNotificationService));
            _localNotifIdGenerator = localNotifIdGenerator ?? throw new ArgumentNullException(nameof(localNotifIdGenerator));
            _localNotificationRepository = localNotificationRepository ?? throw new ArgumentNullException(nameof(localNotificationRepository));
            _deviceProperties = deviceProperties ?? throw new ArgumentNullException(nameof(deviceProperties));
            _localeRetriever = localeRetriever ?? throw new ArgumentNullException(nameof(localeRetriever));
            _metadataManager = metadataManager ?? throw new ArgumentNullException(nameof(metadataManager));
        }

        public async Task ProcessAlarmNotificationsAsync(IEnumerable<IActionCalendar> actionCalendars, EstrusMasterData estrusMasterData)
        {
            try
            {
                // Loaded first because CanSendLocalNotification and GetCalculatedAlarmDate both
                // read it.
                _alarmTime = await _metadataManager.GetAlertAlarmTimeAsync();
                _estrusMasterData = estrusMasterData;
                // Existing notifications are removed before the entry list is checked, so a call
                // with no entries or no alarm time leaves nothing scheduled. Each call replaces
                // the previous set rather than adding to it.
                await DeleteAllAsync();

                // A null sequence becomes an empty list, which CanSendLocalNotification then
                // rejects.
                List<IActionCalendar> actionCalendarList = actionCalendars?.ToList() ?? new List<IActionCalendar>();

                await ExecuteSendLocalNotificationCommandAsync(CanSendLocalNotification(actionCalendarList),
                    () => SendLocalNotificationAsync(actionCalendarList));
            }
            catch (Exception e)
            {
                // Any failure, including from deletion or scheduling, is rethrown as a
                // DomainException with a localized title and generic error message, keeping the
                // original as the inner exception.
                throw new DomainException(IxnoVan.Localizations.Localized.titleActionCalendar, VALMELIN.Localizations.Localized.msgUnknownError, e);
            }
        }

        protected virtual async Task DeleteAllAsync()
        {
            // Both the platform-scheduled notifications and the repository records are cleared so
            // the two stay in step.
            _localNotificationService.DeleteAll();
            await _localNotificationRepository.DeleteAllAsync();
        }

        protected virtual async Task ExecuteSendLocalNotificationCommandAsync(bool canExecute, Func<Task> sendLocalNotificationFunc)
        {
            if (!canExecute)  return;
            
            await sendLocalNotificationFunc.Invoke();
        }

        protected virtual bool CanSendLocalNotification(IEnumerable<IActionCalendar> actionCalendars)
        {
            return actionCalendars != null && actionCalendars.Any() && _alarmTime.HasValue;
        }

        protected virtual async Task SendLocalNotificationAsync(IEnumerable<IActionCalendar> actionCalendars)
        {
            IEnumerable<AlarmSummary> alarmSummaries = GetAlarmSummaries(actionCalendars);
            (IList<AlarmSummary> notificationAlarmedSummaries, int limit, _) = PrepareNotificationData(alarmSummaries);

            await SendAllScheduledNotificationAlarmsAsync(notificationAlarmedSummaries, limit);
        }

        protected virtual IEnumerable<AlarmSummary> GetAlarmSummaries(IEnumerable<IActionCalendar> actionCalendars)
        {
            // Sorting by event date first makes groups, and so the summaries, come out in event
            // order.
            actionCalendars = actionCalendars.OrderBy(a => a.UpcomingEventDate);
            List<BreedingNotificationEventType> acceptedEventTypes = new List<BreedingNotificationEventType>
            {
                BreedingNotificationEventType.DryOff,
                BreedingNotificationEventType.EstimatedCalving,
                BreedingNotificationEventType.NextEstrus,
                BreedingNotificationEventType.PregnancyControl
            };

            // Entries of other event types are dropped. Entries sharing the same alarm moment,
            // local event day and type collapse into one summary whose TotalEventCount is the
            // group size; for example, three next-estrus entries on the same day give one alarm
            // with count 3. Summaries whose alarm lies before the past-event window are removed
            // before the title and message are built.
            var groupedActions = actionCalendars.Where(action => acceptedEventTypes.Contains(action.NextUpcomingEventTypeId))
                .Select(action => new
                {
                    AlarmDate = GetCalculatedAlarmDate(action.NextUpcomingEventTypeId, action.UpcomingEventDate),
                    EventDate = action.UpcomingEventDate.ToLocalTime().Date,
                    TypeId = action.NextUpcomingEventTypeId
                })
                .GroupBy(x => new
                {
                    x.AlarmDate,
                    x.EventDate,
                    x.TypeId
                })
                .Select(g => new
                {
                    g.Key.AlarmDate,
                    g.Key.EventDate,
                    Total = g.Count(),
                    g.Key.TypeId
                })
                .Where(a => !IsPastAlarmExpired(a.AlarmDate))
                .ToList()
                .Select(a => new AlarmSummary
                {
                    AlarmDate = a.AlarmDate,
                    TotalEventCount = a.Total,
                    EventType = a.TypeId,
                    EventDate = a.EventDate,
                    AlarmTitle = GetAlarmTitle(a.TypeId),
                    AlarmMessage = string.Format(Localized.msgAlertMessage, a.Total, a.EventDate.ToString("dd.MM.yy", _localeRetriever.GetCurrentLocale().Culture))
                }).ToList();

            return groupedActions;
        }

        /// <summary>
        /// Alarm moment = local event day at midnight, minus the type's day offset from the master
        /// data, plus the configured alarm hour and minute. Example: an event on day D with offset
        /// 3 and alarm time 07:30 gives D−3 at 07:30. Types not listed keep an offset of 0, and a
        /// null alarm time yields midnight.
        /// </summary>
        protected virtual DateTime GetCalculatedAlarmDate(BreedingNotificationEventType eventTypeId, DateTime eventDate)
        {
            int alarmDaysDifference = 0;
            switch (eventTypeId)
            {
                case BreedingNotificationEventType.NextEstrus:
                    alarmDaysDifference = _estrusMasterData.AlarmCalculatedNextEstrus;
                    break;

                case BreedingNotificationEventType.PregnancyControl:
                    alarmDaysDifference = _estrusMasterData.AlarmCalculatedPregnancyControl;
                    break;

                case BreedingNotificationEventType.EstimatedCalving:
                    alarmDaysDifference = _estrusMasterData.AlarmCalculatedEstimatedCalving;
                    break;

                case BreedingNotificationEventType.DryOff:
                    alarmDaysDifference = _estrusMasterData.AlarmCalculatedDryOff;
                    break;
            }

            int alarmHour = _alarmTime?.Hour ?? 0;
            int alarmMinute = _alarmTime?.Minute ?? 0;
            return eventDate.ToLocalTime().Date.AddDays(-alarmDaysDifference).AddHours(alarmHour).AddMinutes(alarmMinute);
        }

        /// <summary>
        /// An alarm counts as expired when it falls before today's midnight minus
        /// PastEventsInActionsCalender days. With a value of 2, anything earlier than the start of
        /// the day before yesterday is dropped.
        /// </summary>
        protected virtual bool IsPastAlarmExpired(DateTime alarmDate)
        {
            int _pastEventsInActionsCalender = _estrusMasterData.PastEventsInActionsCalender;
            DateTime expiredEventDateLimit = DateTime.Today.AddDays(-_pastEventsInActionsCalender);
            return alarmDate < expiredEventDateLimit;
        }

        protected virtual (IList<AlarmSummary> summaries, int limit, int pastNotificationCount) PrepareNotificationData(IEnumerable<AlarmSummary> alarmActionSummaries)
        {
            List<AlarmSummary> allSummaries = alarmActionSummaries.ToList();
            // Only alarms not yet due are scheduled. They are sorted ascending so that the cap
            // applied in SendAllScheduledNotificationAlarmsAsync keeps the soonest ones.
            List<AlarmSummary> upcomingSummaries = allSummaries.Where(x => x.AlarmDate >= DateTime.Now).OrderBy(x => x.AlarmDate).ToList();
            int limit = DefineNotificationNumberLimit(upcomingSummaries);

            // Sums the event counts of summaries whose alarm falls on today's date, including ones
            // whose time has already passed.
            int pastNotificationCount = allSummaries.Where(x => x.AlarmDate >= DateTime.Today).ToList().Where(w => w.AlarmDate.Date == DateTime.Today).Sum(s => s.TotalEventCount);
            return (upcomingSummaries, limit, pastNotificationCount);
        }

        protected virtual int DefineNotificationNumberLimit(IEnumerable<AlarmSummary> notificationAlarmedSummaries)
        {
            // The cap is 495 for one manufacturer string, compared lowercased and trimmed.
            // Otherwise it is the number of upcoming summaries, meaning no truncation. On iOS it
            // is 63 regardless of manufacturer.
            int limit = _deviceProperties.Manufacturer.ToLower().Trim() == "samsung" ? 495 : notificationAlarmedSummaries.Count();
            if (DeviceInfo.Platform == DevicePlatform.iOS)
                limit = 63;

            return limit;
        }

        protected virtual async Task SendAllScheduledNotificationAlarmsAsync(IEnumerable<AlarmSummary> notificationAlarmedSummaries, int limit)
        {
            // ToList starts every per-alarm task before WhenAll awaits them, so scheduling and
            // persistence run concurrently across alarms. Within one alarm, the record is stored
            // only after scheduling succeeds.
            await Task.WhenAll(notificationAlarmedSummaries.Take(limit)
                .Select(async alarm =>
                {
                    // Forcing an odd ID keeps scheduled alarm IDs apart from the even ID used by
                    // UpdateBadgeNumberAsync.
                    var uniqueId = NextOddNumber(_localNotifIdGenerator.GenerateUniqueId());

                    await _localNotificationService.SendScheduledNotificationAsync(uniqueId, alarm.AlarmTitle, alarm.AlarmMessage, alarm.AlarmDate, alarm.TotalEventCount).ConfigureAwait(true);
                    await _localNotificationRepository.CreateAsync(new LocalNotificationData
                    {
                        NotificationId = uniqueId.ToString(),
                        SumOfEventCount = alarm.TotalEventCount,
                        Message = alarm.AlarmMessage,
                        Title = alarm.AlarmTitle,
                        NotifyDate = alarm.AlarmDate
                    }).ConfigureAwait(true);
                }).ToList());
        }

        /// <summary>
        /// Even inputs are raised by one and odd ones returned as is: 10 becomes 11, while 7 stays
        /// 7.
        /// </summary>
        protected virtual int NextOddNumber(int number)
        {
            return number % 2 == 0 ? number + 1 : number;
        }

        protected virtual async Task UpdateBadgeNumberAsync(int badgeCount)
        {
            // No badge notification is sent for a zero or negative count.
            if (badgeCount <= 0) return;

            var badgeNumberLocalNotifId = NextEvenNumber(_localNotifIdGenerator.GenerateUniqueId());
            await _localNotificationService.SendTotalNotificationAsync(badgeNumberLocalNotifId, Localized.applicationName, $"{Localized.msgIncomingNotificationTotalToday}: {badgeCount}", badgeCount);
        }

        /// <summary>
        /// Odd inputs are raised by one: 7 becomes 8, while 10 stays 10. A negative odd number such
        /// as -3 gives -2.
        /// </summary>
        protected virtual int NextEvenNumber(int number)
        {
            return number % 2 != 0 ? number + 1 : number;
        }

        /// <summary>
        /// Event types outside the four handled cases get an empty title.
        /// </summary>
        protected virtual string GetAlarmTitle(BreedingNotificationEventType eventType)
        {
            string title = string.Empty;

            switch (eventType)
            {
                case BreedingNotificationEventType.DryOff:
                    title = Localized.EventTypeDryOff;
                    break;

                case BreedingNotificationEventType.EstimatedCalving:
                    title = Localized.EventTypeEstimatedCalving;
                    break;

                case BreedingNotificationEventType.NextEstrus:
                    title = Localized.EventTypeNextEstrus;
                    break;

                case BreedingNotificationEventType.PregnancyControl:
                    title = Localized.EventTypePregnancyControl;
                    break;
            }

            return title;
        }
    }
}
