/*
 * ProvideAsync returns the provider itself, after which the caller reads Key.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IManufacturerKeyProvider
    {
        string Key { get; }

	    Task<IManufacturerKeyProvider> ProvideAsync();
    }
}
