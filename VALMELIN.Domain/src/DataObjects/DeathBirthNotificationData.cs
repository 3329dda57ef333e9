/*
 * Birth notification data without a calf ear tag, name, castration or passport fields, carrying a
 * TimeOfDeath value instead.
 */
using System;

namespace VALMELIN.Domain.DataObjects
{
    public class DeathBirthNotificationData
    {
        public virtual TimeOfDeathEnum TimeOfDeath { get; set; }

        public virtual DateTime BirthDate { get; set; }

        public virtual bool IsMultipleBirth { get; set; }

        public virtual int Race { get; set; }

        public virtual int RaceColor { get; set; }

        public virtual int Gender { get; set; }

        public virtual string EarTagNumberMother { get; set; }

        public virtual string EarTagNumberFather { get; set; }

        /// <summary>
        /// As in BirthNotificationData, the optional fields from here on are nullable or strings.
        /// </summary>
        public virtual int? BreedingOrganisation { get; set; }

        public virtual int? BirthProcess { get; set; }

        public virtual int? BirthWeight { get; set; }

        public virtual DateTime? InseminationDate { get; set; }

        public virtual string EarTagNumberGeneticMother { get; set; }
    }
}
