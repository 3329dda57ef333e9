using System;
using System.Threading;
using System.Threading.Tasks;

namespace Taldara.Components.Exceptions
{
    /// <summary>
    /// Bounds the wait for a task: past the limit a TimeoutException is thrown and, when a token
    /// source is given, it is cancelled so the pending call stops too.
    /// </summary>
    public static class TimeoutExtensions
    {
        public static async Task<T> TimeoutAfter<T>(this Task<T> task, int millisecondsTimeout, CancellationTokenSource cancellationTokenSource = null)
        {
            if (await Task.WhenAny(task, Task.Delay(millisecondsTimeout)) != task)
            {
                cancellationTokenSource?.Cancel();
                throw new TimeoutException();
            }
            return await task;
        }
    }
}
