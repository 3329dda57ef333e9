/*
 * Implementation of IZoInseminationById made only of auto-properties. Nothing is checked or
 * derived, so every field is null until set, and InseminationDateTo is not checked against
 * InseminationDate. All members are virtual, so subclasses can override them.
 */
using IxnoVan.Domain.Enums;
using System;

namespace IxnoVan.Domain.DataObjects
{
    public class ZoInseminationById : IZoInseminationById
    {
        public virtual DateTime? InseminationDate { get; set; }
        public virtual int? InseminationId { get; set; }
        public virtual DateTime? CreationDate { get; set; }
        public virtual string CowEarTagNumber { get; set; }
        public virtual string BullEarTagNumber { get; set; }
        public virtual int? BullSeedId { get; set; }
        public virtual string BullName { get; set; }
        public virtual bool? IsInsemination { get; set; }
        public virtual bool? Unobserved { get; set; }
        public virtual DateTime? InseminationDateTo { get; set; }
        public virtual string Sexing { get; set; }
        public virtual int? InseminationHusbandryValmelinNumber { get; set; }
        public virtual string InseminationHusbandryName { get; set; }
        public virtual int? LactationNumber { get; set; }
        public virtual SexingMethod? SexingMethod { get; set; }
    }
}
