/*
 * Two cooperating validation holders for action calendars. SetActionCalendarValidations collects
 * rules in a list, and GetActionCalendarsValidations turns that list and the current VALMELIN
 * number selection into two flags. The flags are snapshots taken when
 * ConstructValidationRulesAsync runs, so rules must be set before that call. Later changes are
 * seen only after calling it again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class GetActionCalendarsValidations : IGetActionCalendarsValidations
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly ISetActionCalendarValidations _setActionCalendarValidations;

        public GetActionCalendarsValidations(IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, ISetActionCalendarValidations setActionCalendarValidations)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _setActionCalendarValidations = setActionCalendarValidations;
        }

        public virtual bool MustUpdateEstrusData { get; set; }

        public virtual bool ValidChosenHusbandry { get; set; }

        public virtual async Task<IGetActionCalendarsValidations> ConstructValidationRulesAsync()
        {
            // The husbandry counts as chosen only when a VALMELIN number is currently selected.
            ValidChosenHusbandry = _valmelinNumberSelectionStatus.CurrentValmelinNumber.HasValue;
            // Contains ignores duplicates, so adding the same rule twice changes nothing here.
            MustUpdateEstrusData = _setActionCalendarValidations.RuleList.Contains(ActionCalendarValidationRules.CattleListUpdate);
            return await Task.FromResult(this);
        }
    }

    public class SetActionCalendarValidations : ISetActionCalendarValidations
    {
        public SetActionCalendarValidations()
        {
        }

        /// <summary>
        /// The list is created once per instance and is only cleared, never replaced, so references
        /// to it stay valid.
        /// </summary>
        public virtual List<ActionCalendarValidationRules> RuleList { get; } = new List<ActionCalendarValidationRules>();

        public virtual async Task SetValidationRuleAsync(ActionCalendarValidationRules rule)
        {
            RuleList.Add(rule);
            // Awaiting an already completed task, so the method finishes synchronously.
            await Task.FromResult(0);
        }

        public virtual async Task ResetValidationRules()
        {
            RuleList.Clear();
            await Task.FromResult(0);
        }
    }
}
