/*
 * One insemination record: cow and bull eartags, seed id, dates, sexing, inseminating husbandry
 * and lactation number. Every value-type field is nullable, so a field that was never filled reads
 * as null rather than as a default such as 0 or DateTime.MinValue.
 */
using IxnoVan.Domain.Enums;
using System;

namespace IxnoVan.Domain.DataObjects
{
    public interface IZoInseminationById
    {
        DateTime? InseminationDate { get; set; }
        int? InseminationId { get; set; }
        DateTime? CreationDate { get; set; }
        string CowEarTagNumber { get; set; }
        string BullEarTagNumber { get; set; }
        int? BullSeedId { get; set; }
        string BullName { get; set; }
        bool? IsInsemination { get; set; }
        bool? Unobserved { get; set; }
        DateTime? InseminationDateTo { get; set; }
        string Sexing { get; set; }
        int? InseminationHusbandryValmelinNumber { get; set; }
        string InseminationHusbandryName { get; set; }
        int? LactationNumber { get; set; }
        SexingMethod? SexingMethod { get; set; }
    }
}
