// Stand-in for Xamarin.Essentials.MainThread: the main thread is Xamarin.Forms' one (the start's
// loop under the device stand-in); without Forms platform services the work runs directly.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static bool IsMainThread => !AppData.HasForms || !Device.IsInvokeRequired;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread) action();
            else Device.BeginInvokeOnMainThread(action);
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
            => IsMainThread ? funcTask() : Device.InvokeOnMainThreadAsync(funcTask);
    }
}
