/*
 * Shows or clears the offline lock popup when connectivity changes. Every call first pops all
 * modal pages. When offline it then pushes the lock page by its route name, and when online it
 * publishes a connection-restored message instead.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Navigation;
using Xamarin.Forms;
namespace IxnoVan.AppShell
{
    public class OfflineLockDialogSwitcher : IOfflineLockDialogSwitcher
    {
        private readonly INavigationExt _navigator;
        private readonly IMessageHub _messageHub;

        public OfflineLockDialogSwitcher(INavigationExt navigator, IMessageHub messageHub)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        public virtual async Task SwitchOfflineLockDialogAsync(bool isConnected)
        {
            // Runs in both branches, so the lock page is pushed only after existing modals are
            // dismissed, and reconnecting dismisses a lock page already shown.
            await _navigator.PopAllModalAsync();

            // Only reconnection is published as a message; going offline sends none.
            if (!isConnected)
                await _navigator.PushModalAsync("Page-OfflineLock");
            else
                await _messageHub.SendAsync(new InternetConnectionChanged { IsConnected = true });
        }
    }
}
