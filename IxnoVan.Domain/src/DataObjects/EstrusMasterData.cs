/*
 * Holds integer settings for estrus calculations: intervals between breeding events, a minimum
 * waiting time, a setting for past events in the actions calendar, and four alarm values. No unit
 * or range is enforced here, and every value is zero until set.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class EstrusMasterData
    {
        public virtual int Estrus2Estrus { get; set; }

        public virtual int Calving2Estrus { get; set; }

        public virtual int Birth2FirstEstrus { get; set; }

        public virtual int Insemination2PregnancyControl { get; set; }

        public virtual int Insemination2DryingOff { get; set; }

        public virtual int Insemination2EstimatedCalving { get; set; }

        public virtual int MinimumWaitingTime { get; set; }

        public virtual int PastEventsInActionsCalender { get; set; }

        public virtual int AlarmCalculatedNextEstrus { get; set; }

        public virtual int AlarmCalculatedPregnancyControl { get; set; }

        public virtual int AlarmCalculatedDryOff { get; set; }

        public virtual int AlarmCalculatedEstimatedCalving { get; set; }
    }
}
