using System.Threading.Tasks;

namespace IxnoVan.Domain
{
    /// <summary>
    /// Runs an awaited service task through <see cref="IxnoVanWSExceptionHandler"/>, so any failure
    /// becomes a domain exception with a localized message.
    /// </summary>
    internal static class TaskHandleExtensions
    {
        public static Task HandleAsync(this Task task, string operationShortDescription)
        {
            return IxnoVanWSExceptionHandler.HandleRequestTaskAsync(operationShortDescription, task);
        }

        public static Task<TResponse> HandleAsync<TResponse>(this Task<TResponse> task, string operationShortDescription)
        {
            return IxnoVanWSExceptionHandler.HandleRequestTaskAsync(operationShortDescription, task);
        }

        /// <summary>
        /// Without a description, the caught exception's message takes its place.
        /// </summary>
        public static Task<TResponse> HandleAsync<TResponse>(this Task<TResponse> task)
        {
            return IxnoVanWSExceptionHandler.HandleRequestTaskAsync(task);
        }

        public static Task<TResponse> HandleRequestTaskAsync<TResponse>(this Task<TResponse> task)
        {
            return IxnoVanWSExceptionHandler.HandleRequestTaskAsync(task);
        }
    }
}
