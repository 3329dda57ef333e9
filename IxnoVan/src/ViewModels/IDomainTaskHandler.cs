/*
 * Runs a given task, plain or value-returning, under a page title, and can also take a wait
 * message.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IDomainTaskHandler
    {
        Task RunSafeAsync(Task task, string pageTitle);
		/// <summary>
		/// The generic overloads pass the task's result back to the caller.
		/// </summary>
		Task<T> RunSafeAsync<T>(Task<T> task, string pageTitle);
		Task RunSafeAsync(Task task, string pageTitle, string waitMessage);
		Task<T> RunSafeAsync<T>(Task<T> task, string pageTitle, string waitMessage);
    }
}
