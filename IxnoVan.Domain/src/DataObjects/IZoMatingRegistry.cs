using System;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Data entered to register a mating.
    /// </summary>
    public interface IZoMatingRegistry
    {
        string EarTagNumber { get; }
        // since everything within ZoMating is actually not null, but has default values, we add this field
        // we want to prevent using the field if it was not filled at all
        DateTime? InseminationDate { get; set; }
        int? ValmelinNumber { get; set; }
        bool IsUnobserved { get; set; }
        DateTime? InseminationDateTo { get; set; }
        string BullEartagNumber { get; set; }
    }
}
