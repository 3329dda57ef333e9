/*
 * Holds master data as settable properties: an alert alarm time kept as a string, plus integer
 * values. Most of the integers are intervals between the events of an estrus cycle (estrus,
 * calving, birth, insemination, pregnancy check, drying off, expected calving). The rest are a
 * minimum waiting time, a count of past events in the actions calendar and four alarm settings for
 * calculated dates.
 */
namespace IxnoVan.Models
{
    /// <summary>
    /// The estrus master data as edited on the settings page.
    /// </summary>
    public interface IEstrusMasterDataModel
    {
        string AlertAlarmTime { get; set; }
        int Estrus2Estrus { get; set; }
        int Calving2Estrus { get; set; }
        int Birth2FirstEstrus { get; set; }
        int Insemination2PregnancyControl { get; set; }
        int Insemination2DryingOff { get; set; }
        int Insemination2EstimatedCalving { get; set; }
        int MinimumWaitingTime { get; set; }
        int PastEventsInActionsCalender { get; set; }
        int AlarmCalculatedNextEstrus { get; set; }
        int AlarmCalculatedPregnancyControl { get; set; }
        int AlarmCalculatedDryOff { get; set; }
        int AlarmCalculatedEstimatedCalving { get; set; }
    }
}
