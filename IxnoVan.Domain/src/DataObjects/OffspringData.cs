/*
 * Describes one offspring: ear tag, name, optional birth date, breed, the father's ear tag and
 * name, and an IsSccSource flag.
 */
using System;
namespace IxnoVan.Domain.DataObjects
{
    public class OffspringData
    {
        public virtual string EartagNumber { get; set; }
        public virtual string Name { get; set; }
        public virtual DateTime? BirthDate { get; set; }
        public virtual string Breed { get; set; }
        public virtual string FatherEartagNumber { get; set; }
        public virtual string FatherName { get; set; }
        public virtual bool IsSccSource { get; set; }
    }
}
