/*
 * Result codes for ad display rule checks; Ok is the default value 0.
 */
namespace IxnoVan.Domain
{
    public enum AdRuleEnum
    {
        Ok,
        InternalError,
        ExisitngAdDisplay,
        MaxDisplaysPerDayReached,
        MaxDisplaysPerDayOverallReached,
        MaxDisplaysPerWeekReached,
        AllEventAdReachedMaxDisplayPerDayOrWeek
    }
}
