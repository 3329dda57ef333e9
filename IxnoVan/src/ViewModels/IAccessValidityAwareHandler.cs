/*
 * Runs an asynchronous function under an access-validity check. By default, a failure leads to
 * navigating to the login page.
 */
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IAccessValidityAwareHandler
    {
        Task AccessValidityAwareAsync(Func<Task> func, bool onFailNavigateToLogin = true);
        Task<T> AccessValidityAwareAsync<T>(Func<Task<T>> func, bool onFailNavigateToLogin = true);
    }
}
