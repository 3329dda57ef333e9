/*
 * Reports one animal's death by ear tag number and date.
 */
using System;

namespace VALMELIN.Domain.DataObjects
{
    public class DeceasedNotificationData
    {
        public virtual string EarTagNumber { get; set; }

        public virtual DateTime DeceasedDate { get; set; }
    }
}
