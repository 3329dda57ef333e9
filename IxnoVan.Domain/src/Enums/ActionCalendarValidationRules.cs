/*
 * Two validation rule kinds for the action calendar, passed to SetValidationRuleAsync.
 */
namespace IxnoVan.Domain.Enums
{
    public enum ActionCalendarValidationRules
    {
        CattleListUpdate,
        BreedingNotificationUpdate
    }
}
