/*
 * Input for reporting a live birth: the calf's ear tag, birth facts, parent ear tags and optional
 * details.
 */
using System;

namespace VALMELIN.Domain.DataObjects
{
    public class BirthNotificationData
    {
        public virtual string EarTagNumber { get; set; }

        public virtual DateTime BirthDate { get; set; }

        public virtual bool IsMultipleBirth { get; set; }

        public virtual int Race { get; set; }

        public virtual int RaceColor { get; set; }

        public virtual int Gender { get; set; }

        public virtual string EarTagNumberMother { get; set; }

        public virtual string EarTagNumberFather { get; set; }

        /// <summary>
        /// From here on every field is nullable or a string and may stay null; the value-type
        /// fields above default to DateTime.MinValue, false or 0 when unset.
        /// </summary>
        public virtual int? BreedingOrganisation { get; set; }

        public virtual string Name { get; set; }

        public virtual int? BirthProcess { get; set; }

        public virtual int? BirthWeight { get; set; }

        public virtual bool? IsCastrated { get; set; }

        public virtual bool? IsPassportDesired { get; set; }

        /// <summary>
        /// The insemination date and the genetic mother's ear tag are both optional and independent
        /// of EarTagNumberMother.
        /// </summary>
        public virtual DateTime? InseminationDate { get; set; }

        public virtual string EarTagNumberGeneticMother { get; set; }
    }
}
