/*
 * Coordinates action calendars: it reads them from the local repository, refreshes them from the
 * web service, and sets validation rules. Reading and refreshing both build the validation rules
 * first and stop early when the chosen husbandry is not valid. A refresh resets the web-service
 * configuration, has the provider fetch and store the calendars, resets the validation rules, and
 * then publishes ActionCalendarsRequested. Calls made through IxnoVanWSExceptionHandler turn
 * failures into domain exceptions.
 */
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    public class ActionCalendarManager : IActionCalendarManager
    {
        
        private readonly IActionCalendarProvider _actionCalendarProvider;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IGetActionCalendarsValidations _getActionCalendarsValidations;
        private readonly ISetActionCalendarValidations _setActionCalendarValidations;
        private readonly IMessageHub _messageHub;
        private readonly IActionCalendarRepository _actionCalendarRepository;
        
        public ActionCalendarManager(
            IActionCalendarProvider actionCalendarProvider, IWebserviceConfigurator webserviceConfigurator, IGetActionCalendarsValidations getActionCalendarsValidations, ISetActionCalendarValidations setActionCalendarValidations,
            IMessageHub messageHub, IActionCalendarRepository actionCalendarRepository)
        {

            _actionCalendarProvider = actionCalendarProvider ?? throw new ArgumentNullException(nameof(actionCalendarProvider));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _getActionCalendarsValidations = getActionCalendarsValidations ?? throw new ArgumentNullException(nameof(getActionCalendarsValidations));
            _setActionCalendarValidations = setActionCalendarValidations ?? throw new ArgumentNullException(nameof(setActionCalendarValidations));
            _actionCalendarRepository = actionCalendarRepository ?? throw new ArgumentNullException(nameof(actionCalendarRepository));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        public virtual async Task<IEnumerable<IActionCalendar>> GetActionCalendarListAsync()
        {
            var validationBag = await _getActionCalendarsValidations.ConstructValidationRulesAsync();
            if (!validationBag.ValidChosenHusbandry)
            {
                // With an invalid husbandry, an empty list is returned without reading the
                // repository or resetting rules.
                return new List<ActionCalendar>();
            }

            // A null result from the repository is treated as an empty sequence.
            var actionCalendars = await _actionCalendarRepository.GetAllAsync()
                                  ?? Enumerable.Empty<ActionCalendar>();
            // Rules are reset after a successful read; this reset is not wrapped by the exception
            // handler.
            await _setActionCalendarValidations.ResetValidationRules();

            return actionCalendars;
        }

        public virtual async Task SetValidationRuleAsync(ActionCalendarValidationRules rule)
        {
            // The empty operation description leads the first handler overload to pass an empty
            // string as the exception's first argument.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, _setActionCalendarValidations.SetValidationRuleAsync(rule));
        }

        public virtual async Task RequestActionCalendarsAsync()
        {
            var validationBag = await _getActionCalendarsValidations.ConstructValidationRulesAsync();
            if (!validationBag.ValidChosenHusbandry)
            {
                // Nothing is fetched or published when the husbandry is invalid.
                return;
            }

            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // MustUpdateEstrusData is read after ConstructValidationRulesAsync has run, and it
            // tells the provider whether the web service must return updated calendars.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, _actionCalendarProvider.GetActionCalendarListAsync(_getActionCalendarsValidations.MustUpdateEstrusData));
            // Rules are reset only after the fetch and sync succeed, because an exception from the
            // previous line ends the method.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, _setActionCalendarValidations.ResetValidationRules());

            // Published only when both wrapped calls have completed without throwing.
            await _messageHub.SendAsync(new ActionCalendarsRequested());
        }
    }
}
