/*
 * Builds batch arrival entities one at a time, as an empty entity, or from a sequence of eartag
 * and name tuples.
 */
using System.Collections.Generic;

namespace IxnoVan.Domain.DataObjects
{
    public interface ICattleBatchArrivalEntityFactory
    {
        ICattleBatchArrivalEntity Create(string earTagNumber, string name);

        ICattleBatchArrivalEntity Empty();

        IEnumerable<ICattleBatchArrivalEntity> CreateMany(
            IEnumerable<(string EarTagNumber, string Name)> records);
    }
}
