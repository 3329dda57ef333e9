// Stand-in for Rg.Plugins.Popup's popup navigation: popups are pushed on and popped from
// Xamarin.Forms' modal stack of the main page, on the main thread.
using System;
using System.Collections.Generic;
using System.Linq;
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
        public static IPopupNavigation Instance { get; } = new ModalPopupNavigation();

        class ModalPopupNavigation : IPopupNavigation
        {
            static INavigation Navigation => Application.Current.MainPage.Navigation;

            public IReadOnlyList<PopupPage> PopupStack => Navigation.ModalStack.OfType<PopupPage>().ToList();

            public Task PushAsync(PopupPage page, bool animate = true)
                => OnMainThread(() => Navigation.PushModalAsync(page, animate));

            public Task PopAsync(bool animate = true)
                => OnMainThread(() =>
                {
                    if (!(Navigation.ModalStack.LastOrDefault() is PopupPage))
                        throw new InvalidOperationException("No Page in PopupStack");
                    return Navigation.PopModalAsync(animate);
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
