/*
 * Basic bull identity made of eartag, name and code; ISeedInfo extends it.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface IBreedingBull
    {
        string EarTagNumber { get; set; }
        string Name { get; set; }
        string Code { get; set; }
    }
}
