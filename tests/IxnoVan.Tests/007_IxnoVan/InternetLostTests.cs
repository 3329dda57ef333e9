using System;
using System.Threading.Tasks;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xunit;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.Tests.IxnoVanApp
{
    /// <summary>The phone's network switched off and on through the screen, signed in, as the shell hears of it.</summary>
    [Collection("Xamarin.Forms")]
    public class InternetLostTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public InternetLostTests(SignedInIxnoVan app) => _app = app;

        [Fact]
        public void OfflineOpensTheInternetLostDialogAndOnlineClosesIt()
        {
            _app.Tap("[tab] " + Localized.titleActionCalendar);
            _app.Screen.Execute("offline");
            Until(screen => screen.Contains(global::VALMELIN.Localizations.Localized.msgNetworkError) && screen.Contains(Localized.lblNotAvailableForCurrentWorkingFocus));
            _app.Tap("[button] " + global::VALMELIN.Localizations.Localized.lblYes);
            Until(screen => !screen.Contains("InternetDisconnectedDialogPage"));

            _app.Screen.Execute("online");
            _app.Screen.Execute("offline");
            Until(screen => screen.Contains("InternetDisconnectedDialogPage"));
            _app.Screen.Execute("online");
            Until(screen => !screen.Contains("InternetDisconnectedDialogPage") && !screen.Contains(Localized.lblNotAvailableForCurrentWorkingFocus));
        }

        /// <summary>Runs the main loop until the screen meets the condition (within 20 s).</summary>
        private void Until(Func<string, bool> condition)
        {
            _app.Run(async () =>
            {
                for (var until = DateTime.Now.AddSeconds(20); !condition(_app.Screen.Render()) && DateTime.Now < until;)
                {
                    await Task.Delay(10);
                }
            });
            Assert.True(condition(_app.Screen.Render()), _app.Screen.Render());
        }
    }
}
