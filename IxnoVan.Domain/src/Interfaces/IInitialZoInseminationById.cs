/*
 * Exposes one IZoInseminationById through a get-only property.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IInitialZoInseminationById
    {
        IZoInseminationById ZoInseminationById { get; }
    }
}
