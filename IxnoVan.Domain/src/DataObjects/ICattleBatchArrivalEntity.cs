/*
 * Read-only eartag and name of one animal in a batch arrival.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface ICattleBatchArrivalEntity
    {
        string EarTagNumber { get; }

        string Name { get; }
    }
}
