/*
 * Requests the action calendar list while showing progress and logging how long the request took.
 * RequestActionCalendarsAsync passes the started request to the domain task handler under the
 * action calendar title. The internal method shows a two-line toast, awaits
 * IActionCalendarManager, hides the wait dialog and records start and end times.
 */
using IxnoVan.Common.Enums;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Text;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;

namespace IxnoVan.ViewModels
{
    public class RequestActionCalendarsHandler : IRequestActionCalendarsHandler
    {
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ILoggingService _loggingService;
        private readonly IActionCalendarManager _actionCalendarManager;

        public RequestActionCalendarsHandler(IDialog dialog,
            IDomainTaskHandler taskHandler,
            ILoggingService loggingService,
            IActionCalendarManager actionCalendarManager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            _actionCalendarManager = actionCalendarManager ?? throw new ArgumentNullException(nameof(actionCalendarManager));
        }

        public virtual async Task RequestActionCalendarsAsync()
        {
            await _taskHandler.RunSafeAsync(InteractiveRequestActionCalendarsAsync(), Localized.titleActionCalendar);
        }

        internal async Task InteractiveRequestActionCalendarsAsync()
        {
            // The start time is taken before the toast, so the logged interval covers the whole
            // interactive request.
            var startDt = DateTime.Now;
            _dialog.ShowToast(new StringBuilder().AppendLine(Localized.titleActionCalendar).AppendLine(Localized.waitMsgActionCalendarListLoading).ToString());

            await _actionCalendarManager.RequestActionCalendarsAsync();
            _dialog.HideWaitDialog();

            // Reached only when the manager call completes without throwing, so only successful
            // requests are timed, tagged as a read operation.
            _loggingService.CustomInfo(startDt, DateTime.Now, "Action Calendar List", "Loading calendar list", CustomInfoProcessType.OnRead);
        }
    }
}
