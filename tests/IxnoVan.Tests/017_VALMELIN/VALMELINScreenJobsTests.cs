using System;
using System.IO;
using System.Linq;
using Autofac;
using Taldara.Components.XamarinForms;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using Xamarin.Forms;
using Xunit;
using Screen = Device.Screen;

namespace IxnoVan.Tests.VALMELIN
{
    /// <summary>VALMELIN's jobs as a user does them on the text screen: rows tapped and typed into.</summary>
    [Collection("Xamarin.Forms")]
    public class VALMELINScreenJobsTests : IClassFixture<VALMELINApp>
    {
        private const string Mother = "CH 120.0001.0002.4";
        private readonly VALMELINApp _app;
        private readonly Screen _screen;

        public VALMELINScreenJobsTests(VALMELINApp app)
        {
            _app = app;
            _app.Alerts.Clear();
            _screen = new Screen(Application.Current, TextWriter.Null);
        }

        private void Tap(string row, int below = 0) => ScreenRows.Tap(_screen, row, below);

        /// <summary>
        /// The father's ear tag typed into the page's ear tag field makes the death birth sendable; it
        /// is sent, and the mother's data then has her first calving on the birth date.
        /// </summary>
        [Fact]
        public void DeathBirthWithTheFathersEarTagIsSentAndShowsInTheMothersData()
        {
            Tap("[tab] " + Localized.titleNotifications);
            Tap("[button] " + Localized.titleDeathBirthNotification);
            foreach (var (field, item) in new[] { (Localized.lblTimeOfDeath, "[item]"), (Localized.lblEarTagNumberMother, "[item] " + Mother),
                (Localized.lblRace, "[item] Braunvieh"), (Localized.lblRaceColor, "[item] Braunvieh braun"), (Localized.lblGender, "[item] Male") })
            {
                Tap(field, 1);
                Tap(item);
            }
            ScreenRows.Type(_screen, Localized.lblEarTagNumberFather, 2, "120.0009.0001.2");
            Tap("[button] " + Localized.btnSendNotification);
            _app.RunUntil(() => _app.Alerts.Count > 0);

            Assert.Equal(new[] { $"{Localized.titleDeathBirthNotification}: OK" }, _app.Alerts.Select(alert => alert.Trim()));
            AnimalDetailData mother = null;
            _app.Run(async () => mother = await _app.Start.AppContainer.Resolve<IAnimalDetailManager>().GetAnimalDetailAsync(Mother));
            Assert.Equal(DateTime.Today, mother.FirstCalvingDate);
        }

        /// <summary>The More tab's Help and About open the app's own pages (Assets/&lt;language&gt;/), About with its version element.</summary>
        [Fact]
        public void HelpAndAboutOpenTheAppsPages()
        {
            Tap("[tab] " + Localized.titleMore);
            foreach (var (button, text) in new[] { (Localized.titleHelp, "<h1>"), (Localized.titleAbout, "id=\"versionNumber\"") })
            {
                Tap("[button] " + button);
                _app.RunUntil(() => (_app.TopPage as WebViewPage)?.FindByName<WebView>("_webView").Source is UrlWebViewSource);

                Assert.Contains(text, File.ReadAllText(((UrlWebViewSource)_app.TopPage.FindByName<WebView>("_webView").Source).Url));
                _screen.Execute("back");
            }
        }
    }
}
