/*
 * Runs an action on the UI thread, either awaited or blocking, and carries any exception back to
 * the caller. Both methods run the action inline when the current thread counts as main; otherwise
 * they queue it with Device.BeginInvokeOnMainThread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms
{
    public static class DeviceServices
    {
        public static bool IsRunningOnMainThread => __IsRunningOnMainThread();

        /// <summary>
        /// Any thread with a SynchronizationContext counts as the main thread.
        /// </summary>
        static Func<bool> __IsRunningOnMainThread = delegate { return SynchronizationContext.Current != null; };

        public static async Task InvokeOnMainThreadAsync(Action action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));

            if (IsRunningOnMainThread)
                action.Invoke();
            else
            {
                // The completion source turns the queued callback into an awaitable task:
                // SetResult on success, or SetException so the final await rethrows the action's
                // exception.
                var tcs = new TaskCompletionSource<object>();
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        action.Invoke();
                        tcs.SetResult(null);
                    }
                    catch (Exception e)
                    {
                        tcs.SetException(e);
                    }
                });
                await tcs.Task;
            }
        }

        public static void InvokeOnMainThread(Action action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));

            if (IsRunningOnMainThread)
                action.Invoke();
            else
            {
                Exception ex = null;
                var manualResetEvent = new ManualResetEvent(false);
                Device.BeginInvokeOnMainThread(delegate
                {
                    try
                    {
                        action.Invoke();
                    }
                    catch (Exception e)
                    {
                        // The new exception keeps the original message and holds the original as
                        // its inner exception; it is thrown on the calling thread once the wait
                        // ends.
                        ex = new Exception(e.Message, e);
                    }

                    // Set runs after both success and failure, so WaitOne blocks the caller until
                    // the queued action has finished.
                    manualResetEvent.Set();
                });
                manualResetEvent.WaitOne();
                if (ex != null) throw ex;
            }
        }
    }
}
