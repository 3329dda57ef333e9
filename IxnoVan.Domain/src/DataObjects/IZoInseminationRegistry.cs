/*
 * Data for registering an insemination: the cow's eartag and date, the bull source type, bull
 * identity and selected bull eartag, and an optional sexing method and gender.
 */
using IxnoVan.Domain.Enums;
using System;

namespace IxnoVan.Domain.DataObjects
{
    public interface IZoInseminationRegistry
    {
        string EarTagNumber { get; set; }

        DateTime InseminationDate { get; set; }

        BullType? BullType { get; set; }

        int? ValmelinNumber { get; set; }

        SexingMethod? SexingMethod { get; set; }

        Gender? Gender { get; set; }

        long? BullIdentity { get; set; }

        string SelectedBullEartagNumber { get; set; }
    }
}
