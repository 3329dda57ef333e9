/*
 * Switches the signed-in app's network off and on through screen commands and checks the
 * internet-lost dialog. Going offline shows the network error, and answering yes closes it. Going
 * offline again reopens the dialog, and going back online closes it along with its text.
 */
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xunit;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.Tests.IxnoVanApp
{
    /// <summary>The phone's network switched off and on through the screen, signed in, as the shell hears of it.</summary>
    [Collection("Xamarin.Forms")]
    public class InternetLostTests : IClassFixture<SignedInIxnoVan>
    {
        private const string Dialog = "InternetDisconnectedDialogPage";
        private readonly SignedInIxnoVan _app;

        public InternetLostTests(SignedInIxnoVan app) => _app = app;

        [Fact]
        public void OfflineOpensTheInternetLostDialogAndOnlineClosesIt()
        {
            _app.Tap("[tab] " + Localized.titleActionCalendar);
            _app.Screen.Execute("offline");
            // The error text comes from VALMELIN's Localized class and the page text from the
            // app's own, so both resource sets are exercised.
            _app.Shown(global::VALMELIN.Localizations.Localized.msgNetworkError, Localized.lblNotAvailableForCurrentWorkingFocus);
            _app.Tap("[button] " + global::VALMELIN.Localizations.Localized.lblYes);
            _app.Gone(Dialog);

            // After the dialog was closed with yes, another offline switch must still bring it
            // back.
            _app.Screen.Execute("online");
            _app.Screen.Execute("offline");
            _app.Shown(Dialog);
            _app.Screen.Execute("online");
            _app.Gone(Dialog);
            _app.Gone(Localized.lblNotAvailableForCurrentWorkingFocus);
        }
    }
}
