/*
 * Bull seed entry: breeding bull identity plus a long seed id, sexing text and an optional sexing
 * method.
 */
using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.DataObjects
{
    public interface ISeedInfo : IBreedingBull
    {
        long BullSeedId { get; set; }
        string Sexing{ get; set; }
        SexingMethod? SexingMethod { get; set; }
    }
}
