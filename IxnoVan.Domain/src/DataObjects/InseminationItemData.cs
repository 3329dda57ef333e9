/*
 * Describes one insemination record: its id, lactation and insemination numbers, date, an
 * unobserved flag with an optional InseminationDateTo, the husbandry name, the bull's name and ear
 * tag, and a sexing text. InseminationDate is non-nullable, so it holds DateTime.MinValue until
 * set, while InseminationDateTo is null until set.
 */
using IxnoVan.Localizations;
using System;
namespace IxnoVan.Domain.DataObjects
{
    public class InseminationItemData
    {
        public virtual long InseminationId
        {
            get;
            set;
        }

        public virtual int LactationNumber
        {
            get;
            set;
        }

        public virtual int InseminationNumber
        {
            get;
            set;
        }

        public virtual DateTime InseminationDate
        {
            get;
            set;
        }

        public virtual bool Unobserved
        {
            get;
            set;
        }

        public virtual DateTime? InseminationDateTo
        {
            get;
            set;
        }

        public virtual string InseminationHusbandryName
        {
            get;
            set;
        }

        public virtual string BullName
        {
            get;
            set;
        }

        public virtual string BullEarTagNumber
        {
            get;
            set;
        }

        public virtual string Sexing
        {
            get;
            set;
        }
    }
}
