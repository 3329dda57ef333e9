using System.Threading.Tasks;

namespace IxnoVan.AppShell
{
    /// <summary>
    /// An object whose construction goes on asynchronously after its constructor returns.
    /// </summary>
    public interface IAsyncConstruction
    {
        Task ConstructionTask { get; }
    }
}
