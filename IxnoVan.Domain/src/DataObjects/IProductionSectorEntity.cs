/*
 * A production sector keyed by an Agate number and an optional VALMELIN number, with name, logo,
 * an integer genus and a flag for allowing label registrations.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface IProductionSectorEntity
    {
        string AgateNumber { get; set; }

        int? ValmelinNumber { get; set; }

        int Key { get; set; }

        string Name { get; set; }

        string Logo { get; set; }

        int Genus { get; set; }
        bool AllowLabelRegistrations { get; set; }
    }
}
