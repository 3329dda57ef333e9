/*
 * Runs an action on the main thread: inline when the caller is already on it, otherwise queued
 * through IMainThread. The async method reports completion and any exception through a task. The
 * sync method blocks the caller until the queued action finishes, then rethrows any failure.
 */
using Xamarin.Essentials.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IxnoVan.Services
{
	public class MainThreadService : IMainThreadService
	{
		private readonly IMainThread _mainThread;

		public MainThreadService(IMainThread mainThread)
		{
            _mainThread = mainThread ?? throw new ArgumentNullException(nameof(mainThread));
		}

		public virtual async Task InvokeOnMainThreadAsync(Action action)
		{
			if (action is null) throw new ArgumentNullException(nameof(action));
			if (_mainThread.IsMainThread)
			{
				action();
            }
			else
            {
				// The task completes only after the queued action has run, so awaiting it also
				// surfaces the action's exception to the caller.
				var taskCompletionSource = new TaskCompletionSource<object>();
				_mainThread.BeginInvokeOnMainThread(() =>
				{
					try
					{
						action();
						taskCompletionSource.SetResult(null);
					}
					catch (Exception exc)
					{
						taskCompletionSource.SetException(exc);
                    }
				});
				await taskCompletionSource.Task;
			}
        }

		public virtual void InvokeOnMainThread(Action action)
		{
			if (action is null)
			{
				throw new ArgumentNullException(nameof(action));
			}
			if (_mainThread.IsMainThread)
			{
				action();
				return;
			}
			Exception exception = null;
			var resetEvent = new ManualResetEvent(false);
			_mainThread.BeginInvokeOnMainThread(() =>
			{
				try
				{
					action();
				}
				catch (Exception exc)
				{
					// Wraps the failure with the original as its inner exception, carrying it back
					// to the waiting thread.
					exception = new Exception(exc.Message, exc);
				}
				resetEvent.Set();
			});
			// Blocks the calling thread until the main thread sets the event after the action has
			// run.
			resetEvent.WaitOne();
            if (!(exception is null))
            {
                throw exception;
            }
		}
	}
}
