using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the initialization of regarding insemiantor order transient object.
    /// </summary>
    public interface IAlderoInseminatorOrderingInitializer
    {
        /// <summary>
        /// Initializes the insemiantor ordering with the existing animal context.
        /// </summary>
        /// <param name="inseminatorOrdering">Initialized inseminator ordering.</param>
        /// <returns>Returns task.</returns>
        Task InitializeAsync(IInitialInseminatorOrdering inseminatorOrdering);
    }
}
