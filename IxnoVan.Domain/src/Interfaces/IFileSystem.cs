/*
 * Exposes four root IDirectory instances: the user, data, cache and temp directories.
 */
namespace IxnoVan.Domain.Interfaces
{
    public interface IFileSystem
    {
        IDirectory UserDirectory { get; }

        IDirectory DataDirectory { get; }

        IDirectory CacheDirectory { get; }

        IDirectory TempDirectory { get; }
    }
}
