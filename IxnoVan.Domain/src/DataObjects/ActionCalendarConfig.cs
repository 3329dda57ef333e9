/*
 * Stored settings that switch each kind of action calendar event on or off, plus a separate flag
 * for showing estrus status.
 */
using Taldara.Components.Database;

namespace IxnoVan.Domain.DataObjects
{
    public class ActionCalendarConfig : DataObjectBase, IActionCalendarConfig
    {
        public virtual bool StartEstrusControl { get; set; }
        public virtual bool NextEstrus { get; set; }
        public virtual bool PregnancyCheck { get; set; }
        public virtual bool DryOff { get; set; }
        public virtual bool CalvingDate { get; set; }
        public virtual bool DisplayEstrusStatus { get; set; }

        /// <summary>
        /// Returns true when the five event flags are all on or all off, and false for any mix;
        /// DisplayEstrusStatus is not checked. For example, with StartEstrusControl on and the
        /// other four off, neither branch matches and the result is false. The non-short-circuit
        /// &amp; evaluates every flag but gives the same result as &amp;&amp;.
        /// </summary>
        public virtual bool AllOrNothingSelection()
        {
            if (
                this.StartEstrusControl 
                & this.NextEstrus 
                & this.PregnancyCheck 
                & this.DryOff 
                & this.CalvingDate
                )
                return true;
            if (
                !this.StartEstrusControl
                & !this.NextEstrus
                & !this.PregnancyCheck
                & !this.DryOff
                & !this.CalvingDate
                )
                return true;
            return false;
        }
    }
}
