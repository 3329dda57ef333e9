using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Holds the validation rules for the action calendar; rules are added asynchronously and can
    /// be reset.
    /// </summary>
    public interface ISetActionCalendarValidations
    {
        /// <summary>
        /// Gets the validation rules for actioncalendare
        /// </summary>
        List<ActionCalendarValidationRules> RuleList { get; }

        /// <summary>
        /// Adds the action calendar validation rule to the repositoy
        /// </summary>
        /// <param name="rule">Same as parameter</param>
        /// <returns>Returns the Task</returns>
        Task SetValidationRuleAsync(ActionCalendarValidationRules rule);

        /// <summary>
        /// Resets the validation rules
        /// </summary>
        Task ResetValidationRules();
    }
}
