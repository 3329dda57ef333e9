/*
 * Schedules local alarm notifications for a list of action calendars, using the current estrus
 * master data. SetLocalNotificationsAsync shows a loading toast, runs the alarm processing through
 * LogWrapperAsync to record its start and end times, and hides the wait dialog on every path. A
 * DomainException becomes a toast about missing estrus master data. Any other exception is logged
 * and shown as an alert. No exception leaves the method.
 */
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using IxnoVan.Common;
using IxnoVan.Common.Enums;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class ActionCalendarLocalNotificationHandler : IActionCalendarLocalNotificationHandler
    {
        readonly IDialog _dialog;
        readonly ILocalNotificationProcess _localNotificationProcess;
        readonly IActionCalendarEstrusMasterDataHandler _actionCalendarEstrusMasterDataHandler;
        readonly ILoggingService _loggingService;
    
        public ActionCalendarLocalNotificationHandler(IDialog dialog, 
            ILocalNotificationProcess localNotificationProcess,
            IActionCalendarEstrusMasterDataHandler actionCalendarEstrusMasterDataHandler, 
            ILoggingService loggingService)
        {
            _dialog = dialog ?? 
                throw new ArgumentNullException(nameof(dialog));

            _loggingService = loggingService ?? 
                throw new ArgumentNullException(nameof(loggingService));

            _localNotificationProcess = localNotificationProcess ?? 
                throw new ArgumentNullException(nameof(localNotificationProcess));

            _actionCalendarEstrusMasterDataHandler = actionCalendarEstrusMasterDataHandler ?? 
                throw new ArgumentNullException(nameof(actionCalendarEstrusMasterDataHandler));
        }

        public virtual async Task SetLocalNotificationsAsync(IEnumerable<IActionCalendar> actionCalendars)
        {
            try
            {
                // Any wait dialog still open is hidden before the toast is shown, and again after
                // processing finishes.
                _dialog.HideWaitDialog();
                _dialog.ShowToast(
                    new StringBuilder()
                        .AppendLine(Localized.titleActionCalendar)
                        .AppendLine(Localized.waitMsgActionCalendarListLoading)
                        .ToString(),
                    0
                );
                // Estrus master data is read when the lambda runs, not when this method is called.
                await LogWrapperAsync(() => _localNotificationProcess
                        .ProcessAlarmNotificationsAsync(actionCalendars, _actionCalendarEstrusMasterDataHandler.EstrusMasterData)
                    , ("Action Calendar List", "Processing alarm notification")
                );
                _dialog.HideWaitDialog();
            }
            catch (DomainException)
            {
                // Only DomainException is treated as missing estrus master data, and it is not
                // logged.
                _dialog.HideWaitDialog();
                _dialog.ShowToast(Localized.msgErrorEstrusMasterDataNotSet);
            }
            catch (Exception ex)
            {
                // All other failures are logged under the calendar title before the user sees a
                // generic alert.
                _loggingService.Error(ex, Localized.titleActionCalendar);
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleActionCalendar);
            }
        }
        protected virtual async Task LogWrapperAsync(Func<Task> task, (string tag, string description) logCustomInfoParam)
        {
            // DateTime.Now gives local wall-clock times for the start and end of the logged span.
            DateTime startDt = DateTime.Now;
            await task.Invoke();
            // This runs only after the task completes. If the task throws, no timing entry is
            // written, and the exception goes to the caller's catch blocks.
            _loggingService.CustomInfo(startDt, DateTime.Now, logCustomInfoParam.tag, logCustomInfoParam.description, CustomInfoProcessType.FinalizingAction);
        }
    }
}
