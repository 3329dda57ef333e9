/*
 * Holds one animal's arrival: its ear tag number, the event date and the origin VALMELIN number.
 */
using System;

namespace VALMELIN.Domain.DataObjects
{
    public class AnimalArrivalData
    {
        public virtual string EarTagNumber { get; set; }

        public virtual DateTime EventDate { get; set; }

        public virtual int VALMELINNumberOrigin { get; set; }
    }
}
