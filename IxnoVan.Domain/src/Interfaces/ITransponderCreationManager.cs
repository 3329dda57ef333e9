using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Handles the persisting of the transponder.
    /// </summary>
    public interface ITransponderCreationManager
    {
        /// <summary>
        /// Saves the transponder data
        /// </summary>
        /// <param name="transponderData">transponderData</param>
        /// <returns>Returns Task.</returns>
        Task SaveTransponderAsync(TransponderData transponderData);
    }
}
