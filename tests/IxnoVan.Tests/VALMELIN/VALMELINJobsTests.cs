using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Taldara.Components.ApplicationDeployment;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Utilities;
using Xamarin.Forms;
using Xunit;
using Holding = IxnoVan.Tests.Servers.ServersFixture;

namespace IxnoVan.Tests.VALMELIN
{
    /// <summary>
    /// The jobs of VALMELIN as a user does them on the screen: tabs, the menu of notification types, rows
    /// tapped, typed and picked, back. Each test starts with every tab at its first page.
    /// </summary>
    [Collection("Xamarin.Forms")]
    public class VALMELINJobsTests : IClassFixture<VALMELINApp>
    {
        private const string Cow = "CH 120.0001.0002.4";
        private readonly VALMELINApp _app;

        public VALMELINJobsTests(VALMELINApp app)
        {
            _app = app;
            // A dialog that a failed test left open is closed with its first button.
            if (!_app.Screen.Render().Contains("[tab] "))
                _app.On("tap", 1);
            _app.Run(() => Task.WhenAll(_app.MainPage.Children.Select(tab => tab.Navigation.PopToRootAsync(false))));
        }

        /// <summary>Opens a notification page from the menu of notification types.</summary>
        private void Open(string button)
        {
            _app.Tap("[tab] " + Localized.titleNotifications);
            _app.Tap("[button] " + button);
        }

        /// <summary>Picks the item with the text in the selection field under the caption.</summary>
        private void Pick(string caption, string item)
        {
            _app.Tap(caption, 1);
            _app.Tap(item);
        }

        /// <summary>Picks the calf's mother, race, colour and gender and types the father's ear tag into its ear tag control.</summary>
        private void Calf()
        {
            Pick(Localized.lblEarTagNumberMother, "[item] " + Cow);
            Pick(Localized.lblRace, "[item] Braunvieh");
            Pick(Localized.lblRaceColor, "[item] Braunvieh braun");
            Pick(Localized.lblGender, "[item] Female");
            _app.On("type", _app.Row(Localized.lblEarTagNumberFather) + 2, "120.0009.0001.2");
        }

        /// <summary>Taps the button, waits for the dialog that shows the texts and closes it.</summary>
        private void Send(string button, params string[] shown)
        {
            _app.Tap("[button] " + button);
            _app.Shown(shown);
            _app.Tap("[button]");
        }

        /// <summary>What the app's own manager gives back.</summary>
        private T Result<T>(Func<Task<T>> ask)
        {
            T result = default;
            _app.Run(async () => result = await ask());
            return result;
        }

        /// <summary>The More tab's sign-in shows the signed-in user and holding; OK goes back to the main page's tabs.</summary>
        [Fact]
        public void SignInShowsTheUserInfoAndTheTabs()
        {
            _app.Tap("[tab] " + Localized.titleMore);
            _app.Tap("[button] " + Localized.btnOAuthLogin);
            _app.Shown(Holding.TestUser, "Anna Muster", Holding.Holding.ToString());
            _app.Tap("[button] " + Localized.btnOK);

            _app.Shown("[tab] " + Localized.titleScan, "[tab] " + Localized.titleAnimalList, "[tab] " + Localized.titleNotifications, "[tab] " + Localized.titleMore);
        }

        /// <summary>The list's animal opens its detail (with its breeding organisation), whose header opens its history, whose stay opens the stay.</summary>
        [Fact]
        public void AnimalListOpensTheDetailItsHistoryAndAStay()
        {
            _app.Tap("[tab] " + Localized.titleAnimalList);
            _app.Tap("Fiona");
            _app.Shown(Localized.titleAnimalDetailHead, "Vigor", "Braunvieh braun");
            Assert.Equal(_app.Row(Localized.lblBreedingOrganisation) + 1,
                _app.Row(LocalizationUtil.GetBreedOrganisation(CattleBreedingOrganisation.BraunviehSchweiz), Localized.lblBreedingOrganisation));
            _app.Tap(Localized.lblOverallStatus, 2);
            _app.Tap("[item] 02.05.2019");

            _app.Shown("Geburt", "03.05.19", "1001");
        }

        [Fact]
        public void EarTagQueryOpensTheHistoryAndTheStatus()
        {
            _app.Tap("[tab] " + Localized.titleScan);
            _app.On("type", _app.Row("[entry] : CH") + 1, "120.0001.0002.4");
            _app.Tap("[button] " + Localized.btnAnimalHistoryRequest);
            _app.Shown(Localized.titleHistoryHead, Cow, "Hof Muster");
            _app.Screen.Execute("back");
            _app.Tap("[button] " + Localized.btnCattleStatusRequest);

            _app.Shown(Cow, "Fiona", "02.05.2019");
        }

        /// <summary>A cancelled scan keeps the typed ear tag valid: its history still opens.</summary>
        [Fact]
        public void EarTagQueryOpensTheHistoryAfterACancelledScan()
        {
            _app.Tap("[tab] " + Localized.titleScan);
            _app.On("type", _app.Row("[entry] : CH") + 1, "120.0001.0002.4");
            _app.On("tap", _app.Row("[image]", "[entry] : CH"));
            _app.Tap("[button] Cancel");
            _app.Tap("[button] " + Localized.btnAnimalHistoryRequest);

            _app.Shown(Localized.titleHistoryHead, Cow);
        }

        /// <summary>The father's ear tag typed into its ear tag control is the calf's father on the server.</summary>
        [Fact]
        public void BirthIsSentWithTheFathersEarTag()
        {
            Open(Localized.NotificationType40);
            Pick(Localized.lblEarTagNumberBarcode, "CH 120.0010.0101.4");
            Calf();

            Send(Localized.btnSendNotification, Localized.msgNotificationResultTitle, "OK");
            var calf = Result(() => _app.Start.AppContainer.Resolve<IAnimalDetailManager>().GetAnimalDetailAsync("CH 120.0010.0101.4"));
            Assert.Equal("CH 120.0009.0001.2", calf.FatherId);
        }

        /// <summary>A race picker cancelled after a race was picked leaves the birth unsendable: send shows no error.</summary>
        [Fact]
        public void BirthIsNotSentOnceTheRacePickerIsCancelled()
        {
            Open(Localized.NotificationType40);
            Pick(Localized.lblEarTagNumberBarcode, "CH 120.0010.0102.1");
            Calf();
            _app.Tap(Localized.lblRace, 1);
            _app.Tap("[item] Braunvieh", 1);
            _app.Tap("[button] " + Localized.btnSendNotification);

            _app.Shown("[tab] " + Localized.titleNotifications, "[button] " + Localized.btnSendNotification);
        }

        /// <summary>The passport switch turned on for the birth shows as a desired passport on the calf's detail.</summary>
        [Fact]
        public void BirthWithThePassportSwitchOnShowsThePassportDesired()
        {
            Open(Localized.NotificationType40);
            Pick(Localized.lblEarTagNumberBarcode, "CH 120.0010.0103.8");
            Calf();
            _app.Tap(Localized.lblIsPassportDesired, 1);

            Send(Localized.btnSendNotification, Localized.msgNotificationResultTitle, "OK");
            _app.Tap("[tab] " + Localized.titleAnimalList);
            _app.Tap("CH 120.0010.0103.8");
            Assert.Equal(_app.Row(Localized.lblIsPassportDesired) + 1, _app.Row(Localized.lblYes, Localized.lblIsPassportDesired));
        }

        /// <summary>The father's ear tag typed into its field makes the death birth sendable.</summary>
        [Fact]
        public void DeathBirthWithTheFathersEarTagIsSent()
        {
            Open(Localized.btnDeathBirthNotification);
            Pick(Localized.lblTimeOfDeath, "[item]");
            Calf();

            Send(Localized.btnSendNotification, Localized.titleDeathBirthNotification, "OK");
        }

        /// <summary>A mother picker cancelled after a mother was picked leaves the death birth unsendable until a mother is picked.</summary>
        [Fact]
        public void DeathBirthIsSentOnlyWithAMother()
        {
            Open(Localized.btnDeathBirthNotification);
            Pick(Localized.lblTimeOfDeath, "[item]");
            Calf();
            Pick(Localized.lblEarTagNumberMother, "[item] " + Cow);
            _app.Tap("[button] " + Localized.btnSendNotification);
            Pick(Localized.lblEarTagNumberMother, "[item] " + Cow);

            Send(Localized.btnSendNotification, Localized.titleDeathBirthNotification, "OK");
        }

        /// <summary>The page is bound once its view model is initialized: its date is today.</summary>
        [Fact]
        public void DeceasedIsSent()
        {
            Open(Localized.btnDeceasedNotification);
            _app.Shown($"[date] {DateTime.Today:yyyy-MM-dd}");
            Pick(Localized.lblEarTagNumberBarcode, "CH 120.0001.0003.1");

            Send(Localized.btnSendNotification, Localized.msgNotificationResultTitle, Localized.msgNotificationResultSuccessMessage);
        }

        [Fact]
        public void ArrivalFromAnotherHoldingIsSent()
        {
            Open(Localized.NotificationType10);
            _app.On("type", _app.Row(Localized.lblEarTagNumberBarcode) + 2, "120.0009.0001.2");
            _app.On("type", _app.Row(Localized.lblOriginAnimalHusbandryBarcode) + 1, "123456.5");

            Send(Localized.btnSendNotification, Localized.msgNotificationResultTitle, Localized.msgNotificationResultSuccessMessage);
        }

        /// <summary>
        /// The animal list, reloaded from the server only by a pull, then lists the two that arrived; the page opened
        /// again sends another batch.
        /// </summary>
        [Fact]
        public void CattleBatchArrivalFromAnotherHoldingIsSent()
        {
            foreach (var cows in new[] { new[] { "Rosi", "Heidi" }, new[] { "Susi" } })
            {
                Open(Localized.titleCattleBatchArrivalNotification);
                _app.On("pick", _app.Row("[date]"), $"{DateTime.Today.AddDays(-7):yyyy-MM-dd}");
                _app.On("type", _app.Row(Localized.lblCattleBatchArrivalOriginHusbandry) + 1, "123456.5");
                _app.Tap("[button] " + Localized.lblCattleBatchArrivalShowCattleList);
                foreach (var cow in cows)
                    _app.Tap(cow);
                _app.Tap("[button] " + Localized.btnOK);

                Send(Localized.btnSubmitCattleBatchArrivalNotification, Localized.titleCattleBatchArrivalNotification, "OK");
            }
            _app.Tap("[tab] " + Localized.titleAnimalList);
            _app.Tap("[refresh]");

            _app.Shown("Rosi", "Heidi", "Susi");
        }

        /// <summary>A second tap on an animal of the list picker unmarks it.</summary>
        [Fact]
        public void LeavingListUnmarksAnAnimalTappedTwice()
        {
            Open(Localized.NotificationType30);
            _app.Tap("[button] " + Localized.lblShowAnimalList);
            _app.Tap("Bella");
            _app.Shown("IsSelectedCheckBoxControl-0: on");
            _app.Tap("Bella");

            _app.Shown("IsSelectedCheckBoxControl-0: off");
        }

        /// <summary>The animal that left today is then offered for a batch arrival from this holding.</summary>
        [Fact]
        public void LeavingIsSent()
        {
            Open(Localized.NotificationType30);
            Pick(Localized.lblLeaveReason, LocalizationUtil.GetLeavingReasonList().First().Item2);
            _app.Tap("[button] " + Localized.lblShowAnimalList);
            _app.Tap("Bella");
            _app.Tap("[button] " + Localized.btnOK);

            Send(Localized.btnSendNotification, Localized.msgNotificationResultTitle, Localized.msgNotificationResultSuccessMessage);
            var offered = Result(() => _app.Start.AppContainer.Resolve<ICattleBatchArrivalQueryManager>().GetCattleBatchArrivalAsync(Holding.Holding.ToString(), DateTime.Today));
            Assert.Contains(offered, animal => animal.EarTagNumber == "CH 120.0001.0001.7");
        }

        [Fact]
        public void EarTagLossOfAnEarIsSent()
        {
            Open(Localized.NotificationType20);
            _app.Tap(Cow + "-LeftEarCheckBoxControl");

            Send(Localized.btnOK, Localized.msgNotificationResultTitle, Cow + ": OK");
        }

        [Fact]
        public void YardSlaughterIsSent()
        {
            Open(Localized.btnYardSlaughterNotification);
            Pick(Localized.lblSelectSlaughterEarTagNumber, "CH 120.0001.0004.8");

            Send(Localized.btnSubmitYardSlaughterNotification, Localized.titleYardSlaughterNotification, Localized.msgNotificationResultSuccessMessage);
        }

        /// <summary>
        /// The More tab's Help, Terms and About show the app's own pages (Assets/de/), titled with their document's title,
        /// and their text; About writes the app's name and version into its page.
        /// </summary>
        [Fact]
        public void HelpTermsAndAboutShowTheirPages()
        {
            var details = _app.Start.AppContainer.Resolve<IApplicationDetails>();
            var version = $"{details.GetApplicationName()} {details.GetVersionNumber()} ({details.GetBuildNumber()})";
            _app.Tap("[tab] " + Localized.titleMore);
            foreach (var (button, page, title, text) in new[] { (Localized.titleHelp, "Help", "Hilfe", "Hilfe"), (Localized.titleTerms, "Terms", "Nutzungsbedingungen", "Nutzungsbedingungen"), (Localized.titleAbout, "Info", "Info", version) })
            {
                _app.Tap("[button] " + button);
                _app.Shown($"/de/{page}.html", "=== " + title + "\n", text);
                _app.Screen.Execute("back");
            }
        }

        /// <summary>
        /// The ear tag loss confirmed while the server is out of reach (its host moved to a port where nothing listens,
        /// as if it were stopped) closes the wait dialog and shows the network error.
        /// </summary>
        [Fact]
        public void EarTagLossWithTheServerGoneShowsTheError()
        {
            Open(Localized.NotificationType20);
            _app.Tap(Cow + "-RightEarCheckBoxControl");
            var host = Environment.GetEnvironmentVariable("SERVICES_HOST");
            Environment.SetEnvironmentVariable("SERVICES_HOST", "http://127.0.0.1:1/");
            try
            {
                Send(Localized.btnOK, Localized.msgNetworkError);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SERVICES_HOST", host);
            }
        }
    }
}
