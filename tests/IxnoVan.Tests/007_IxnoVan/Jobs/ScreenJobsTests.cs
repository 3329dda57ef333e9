using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using IxnoVan.Utilities;
using VALMELIN.Domain.DataObjects;
using Xunit;
using DeviceHost = Device.DeviceHost;
using IxLoc = IxnoVan.Localizations.Localized;
using ValLoc = VALMELIN.Localizations.Localized;

namespace IxnoVan.Tests.IxnoVanApp.Jobs
{
    /// <summary>
    /// IxnoVan jobs as a user runs them on the screen: tabs, menu, rows tapped and typed, the shell's back.
    /// </summary>
    [Collection("Xamarin.Forms")]
    public class ScreenJobsTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public ScreenJobsTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        /// <summary>The number of the first row that matches, once the screen shows it (within 20 s).</summary>
        private int Row(Func<string, bool> match)
        {
            var until = DateTime.Now.AddSeconds(20);
            string row = null;
            DeviceHost.RunUntil(() => (row = _app.Screen.Render().Split('\n').FirstOrDefault(l => char.IsDigit(l.FirstOrDefault()) && match(l))) != null || DateTime.Now > until);
            Assert.True(row != null, "No such row on the screen:\n" + _app.Screen.Render());
            return int.Parse(row.Split('.')[0]);
        }

        /// <summary>The number of the row that shows just this text.</summary>
        private int Row(string text) => Row(l => l.EndsWith(". " + text));

        /// <summary>Taps the field under its caption (a selection field shows no text until something is picked).</summary>
        private void TapUnder(string caption) => _app.Screen.Execute("tap " + (Row(caption) + 1));

        [Fact]
        public void EarTagSearchOpensAForeignAnimalsOverviewAndItsHistory() => _app.Run(async () =>
        {
            _app.Tap("[tab] " + IxLoc.titleEarTagSearch);
            _app.Screen.Execute($"type {Row("[entry] : CH") + 1} 120.0002.0001.3");
            _app.Tap(IxLoc.btnAnimalDetail);
            Row("Rosi");
            _app.Screen.Execute("back");
            _app.Tap(ValLoc.btnAnimalHistoryRequest);
            Row(l => l.Contains(". [item] "));
            _app.Screen.Execute("back");
            Assert.Empty(_app.Alerts);
        });

        [Fact]
        public void BirthWithATypedFatherIsSentWithThatFather() => _app.Run(async () =>
        {
            _app.Tap("[tab] " + IxLoc.titleNotifications);
            _app.Tap(ValLoc.NotificationType40);
            TapUnder(ValLoc.lblEarTagNumberBarcode);
            _app.Tap("CH 120.0010.0101.4");
            TapUnder(ValLoc.lblEarTagNumberMother);
            _app.Tap("Fiona");
            TapUnder(ValLoc.lblRace);
            _app.Tap("[item] Braunvieh");
            TapUnder(ValLoc.lblRaceColor);
            _app.Tap("[item] Braunvieh braun");
            TapUnder(ValLoc.lblGender);
            _app.Tap("[item] Female");
            _app.Screen.Execute($"type {Row(ValLoc.lblEarTagNumberFather) + 2} 120.0009.0001.2");
            _app.Tap(ValLoc.btnSendNotification);

            // The calf is on the server once the notification has gone.
            var details = _app.Start.AppContainer.Resolve<IAnimalDetailProvider>();
            AnimalDetailData calf = null;
            for (var i = 0; i < 50 && calf == null; i++)
            {
                await Task.Delay(100);
                calf = await details.GetAsync("CH 120.0010.0101.4").ContinueWith(t => t.IsFaulted ? null : t.Result);
            }
            Assert.Equal("CH 120.0009.0001.2", calf?.FatherId);
            _app.Screen.Execute("back");
        });

        [Fact]
        public void DeathBirthShowsTheFatherEntryMethodAndTheFathersName() => _app.Run(async () =>
        {
            _app.Tap("[tab] " + IxLoc.titleNotifications);
            _app.Tap(ValLoc.btnDeathBirthNotification);
            TapUnder(ValLoc.lblEarTagNumberMother);
            _app.Tap("Fiona");
            _app.Screen.Execute("tap " + Row(FatherEntryMethod.ManualInput.GetFatherEntryMethodText()));
            _app.Tap("[item] " + FatherEntryMethod.NaturalSire.GetFatherEntryMethodText());
            Row(FatherEntryMethod.NaturalSire.GetFatherEntryMethodText());
            TapUnder(ValLoc.lblEarTagNumberFather);
            _app.Tap("Vigor");
            var father = Row(l => l.Contains(". CH 120.0009.0001.2 Vigor"));
            Assert.Equal(Row(ValLoc.lblEarTagNumberFather) + 1, father);
            _app.Screen.Execute("back");
            Assert.Empty(_app.Alerts);
        });

        [Fact]
        public void UserProfileShowsEachOrganisationWithItsValues() => _app.Run(async () =>
        {
            _app.Screen.Execute("menu");
            _app.Tap(IxLoc.titleUserProfile);
            var organisation = Row("Braunvieh Schweiz");
            var rows = _app.Screen.Render().Split('\n');
            Assert.Equal(new[] { IxLoc.lblIsOwnStockInseminator, ValLoc.lblYes, IxLoc.lblIsBioFarm, ValLoc.lblNo },
                rows.Skip(organisation + 1).Take(4).Select(row => row.Split(". ")[1]));
            _app.Screen.Execute("back");
        });

        [Fact]
        public void HelpShowsItsPageInTheAppsLanguage() => _app.Run(async () =>
        {
            _app.Screen.Execute("menu");
            _app.Tap(IxLoc.menuHelp);
            var page = Row(l => l.Contains("[web] ") && l.EndsWith("Help.html"));
            Assert.Equal(page + 1, Row(l => new[] { ". Hilfe", ". Aide", ". Aiuto" }.Any(l.EndsWith)));
            _app.Screen.Execute("back");
        });

        [Fact]
        public void YardSlaughterPickerClosesWithThePickAndTheSlaughterIsSent() => _app.Run(async () =>
        {
            _app.Tap("[tab] " + IxLoc.titleNotifications);
            _app.Tap(IxLoc.btnYardSlaughterNotification);
            TapUnder(ValLoc.lblSelectSlaughterEarTagNumber + "*");
            _app.Tap("CH 120.0001.0004.8");
            Row("CH 120.0001.0004.8");
            _app.Tap(ValLoc.btnSubmitYardSlaughterNotification);
            Row(l => l.EndsWith("[button] " + ValLoc.btnDeathBirthNotification));

            Assert.Equal(new[] { $"{ValLoc.titleYardSlaughterNotification}: {ValLoc.msgNotificationResultSuccessMessage}" }, _app.Alerts);
        });
    }
}
