using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Transponder creation related notifier
    /// </summary>
    public interface ITransponderNotifier
    {
        /// <summary>
        /// Submit transponder action
        /// </summary>
        /// <param name="transponderData">Same as parameter</param>
        /// <returns>Returns the Task</returns>
        Task SubmitTransponderAsync(TransponderData transponderData);

        /// <summary>
        /// Delete transponder action
        /// </summary>
        /// <param name="transponderData">Same as parameter</param>
        /// <returns>Returns the Task</returns>
        Task DeleteTransponderAsync(TransponderData transponderData);
    }
}
