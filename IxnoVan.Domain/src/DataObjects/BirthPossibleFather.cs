/*
 * A bull that may be a calf's father, given by id, ear tag, name and breed code, together with its
 * insemination date.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    public class BirthPossibleFather : IBirthPossibleFatherBull
    {
        public virtual int Id { get; set; }
        public virtual string EarTagNumber { get; set; }
        public virtual string Name { get; set; }
        public virtual string BreedCode { get; set; }
        public virtual DateTime InseminationDate { get; set; }
    }
}
