/*
 * Mating registry data together with a list of breeding bulls to choose from.
 */
using System.Collections.Generic;

namespace IxnoVan.Domain.DataObjects
{
    public interface IInitialZoMatingRegistry : IZoMatingRegistry
    {
        IEnumerable<IBreedingBull> BreedingBulls { get; set; }
    }
}
