// Stand-in for Rg.Plugins.Popup's popup navigation: popups lie on a stack of their own, one per
// application (as the package keeps them in the activity's window, above every page), pushed and
// popped on the main thread; the screen (stubs/Device) shows them above the page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new StackPopupNavigation();

        class StackPopupNavigation : IPopupNavigation
        {
            static readonly ConditionalWeakTable<Application, List<PopupPage>> _Stacks = new ConditionalWeakTable<Application, List<PopupPage>>();

            static List<PopupPage> Stack => _Stacks.GetOrCreateValue(Application.Current);

            public IReadOnlyList<PopupPage> PopupStack => Stack.ToList();

            /// <summary>
            /// The animate argument and the page's IsAnimationEnabled are not read: the page joins
            /// the stack and gets its appearing call at once. The plugin plays the page's appearing
            /// animation first when both are true.
            /// </summary>
            public Task PushAsync(PopupPage page, bool animate = true)
                => OnMainThread(() =>
                {
                    page.Parent = Application.Current;
                    Stack.Add(page);
                    page.SendAppearing();
                    return Task.CompletedTask;
                });

            public Task PopAsync(bool animate = true)
                => OnMainThread(() =>
                {
                    var page = Stack.LastOrDefault() ?? throw new InvalidOperationException("No Page in PopupStack");
                    Stack.Remove(page);
                    page.SendDisappearing();
                    page.Parent = null;
                    return Task.CompletedTask;
                });

            static Task OnMainThread(Func<Task> work)
            {
                try
                {
                    if (Device.IsInvokeRequired)
                        return Device.InvokeOnMainThreadAsync(work);
                }
                catch (InvalidOperationException)
                {
                    // No platform services: there is only one thread.
                }
                return work();
            }
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true)
            => PopupNavigation.Instance.PushAsync(page, animate);

        public static Task PopPopupAsync(this INavigation sender, bool animate = true)
            => PopupNavigation.Instance.PopAsync(animate);
    }
}
