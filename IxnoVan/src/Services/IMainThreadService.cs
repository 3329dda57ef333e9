/*
 * Runs an action on the main thread, with an awaitable variant and a void variant.
 */
using System;
using System.Threading.Tasks;

namespace IxnoVan.Services
{
    public interface IMainThreadService
    {
        Task InvokeOnMainThreadAsync(Action action);
        void InvokeOnMainThread(Action action);
    }
}
