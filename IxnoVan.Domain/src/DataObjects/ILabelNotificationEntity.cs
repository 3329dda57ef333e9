/*
 * Label notification for one eartag, keyed by an Agate number, an optional VALMELIN number and a
 * production sector key.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface ILabelNotificationEntity
    {
        string AgateNumber { get; set; }

        int? ValmelinNumber { get; set; }

        string EarTagNumber { get; set; }

        int ProductionSectorKey { get; set; }
    }
}
