/*
 * Runs notification jobs and the ear tag query the way a user does, through screen text, against a
 * signed-in app fixture. Each test opens a page by its captions, fills fields with Pick and Type,
 * sends, then checks either the popup on screen or the alerts the app has kept. NotificationJobs
 * holds the shared steps: Alerts and PopupCloses wait until the screen is idle before checking,
 * and FatherOfTheCalfBorn asks the server for the calf afterwards. Each test class gets its own
 * app fixture. Tests that share the "Xamarin.Forms" collection do not run in parallel.
 */
using System;
using System.Collections.Generic;
using Autofac;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using VALMELIN.Domain.DataObjects;
using Xamarin.Forms;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Notifications
{
    /// <summary>
    /// The notification jobs and the ear tag query as a user runs them on the screen: the tab, its buttons, the fields
    /// tapped, typed and picked, the send. Three jobs take an animal out of the herd, and the seed's herd has two that
    /// no other job needs: the leaving runs in a class of its own (its own app and servers), with jobs that take none out.
    /// </summary>
    public abstract class NotificationJobs
    {
        /// <summary>
        /// The alert entry that a successful send leaves, in "title: message" form, as the tests
        /// compare it with _app.Alerts.
        /// </summary>
        protected const string Sent = "Notification result title: Notification result success message";
        protected readonly SignedInIxnoVan _app;

        protected NotificationJobs(SignedInIxnoVan app)
        {
            // xUnit builds a new test class instance for every test but shares the class fixture,
            // so alerts from earlier tests would otherwise still be in the list.
            _app = app;
            _app.Alerts.Clear();
        }

        /// <summary>The field under each caption tapped (it shows no text until something is picked), then its item.</summary>
        protected void Pick(params (string Caption, string Item)[] fields)
        {
            foreach (var (caption, item) in fields)
            {
                // The field sits one row below its caption, and the item can only be tapped once
                // the field's picker is open.
                ScreenRows.Tap(_app.Screen, caption, 1);
                _app.Tap(item);
            }
        }

        /// <summary>
        /// below is how many rows under the caption the entry sits: for example, 1 for the origin
        /// husbandry and 2 for the barcode ear tag number.
        /// </summary>
        protected void Type(string caption, int below, string text) => ScreenRows.Type(_app.Screen, caption, below, text);

        /// <summary>The batch arrival's cattle list of the valid holding's four cows that left it a week ago.</summary>
        protected void ShowBatchArrivalCattleList()
        {
            _app.Open("Notifications", "[button] Cattle batch arrival notification");
            // The date is seven days before today, in the yyyy-MM-dd form the date picker takes.
            _app.On("pick", _app.Row("[date]"), $"{DateTime.Today.AddDays(-7):yyyy-MM-dd}");
            Type("Cattle batch arrival origin husbandry", 1, "123456.5");
            _app.Tap("[button] Cattle batch arrival show cattle list");
        }

        /// <summary>The alerts kept, once there are so many and the form has closed.</summary>
        protected List<string> Alerts(int count = 1)
        {
            // Both conditions must hold: enough alerts have been kept, and the screen is back on
            // the Notifications page, which shows that the form has closed. Alerts(2) therefore
            // waits for both swine arrival alerts.
            ScreenRows.WhenIdle(_app.Screen, () => _app.Alerts.Count >= count && _app.Screen.Render().StartsWith("=== Notifications\n"), () => "No alert, or the form stays");
            return _app.Alerts;
        }

        /// <summary>
        /// A rendered popup begins with a "--- " line, so the popup is closed once no such line
        /// remains.
        /// </summary>
        protected void PopupCloses() => ScreenRows.WhenIdle(_app.Screen, () => !_app.Screen.Render().Contains("\n--- "), () => "The popup stays");

        /// <summary>Once sent, the form closes and the success popup shows above the notification types until its OK.</summary>
        protected void SuccessPopupShowsUntilItsOk()
        {
            // Both the Notifications heading and a popup marker must show, which means the form
            // has closed under the popup.
            _app.Shown("=== Notifications\n", "\n--- ");
            _app.Tap("[button] OK");
            PopupCloses();
        }

        /// <summary>A birth of the calf with one of the holding's ear tags, its father given on the screen, sent: the calf's father, as the server has it.</summary>
        protected string FatherOfTheCalfBorn(string calf, Action father)
        {
            _app.Open("Notifications", "[button] Notification type 40");
            Pick(("Ear tag number barcode", "[item] " + calf), ("Ear tag number mother", "Fiona"), ("Race", "[item] Braunvieh"),
                ("Race color", "[item] Braunvieh braun"), ("Gender", "[item] Female"));
            father();
            _app.Tap("[button] Send notification");
            SuccessPopupShowsUntilItsOk();

            // The birth result appears as an on-screen popup, so nothing should have reached the
            // kept alerts.
            Assert.Empty(_app.Alerts);
            AnimalDetailData detail = null;
            // Run waits for the lambda to finish. Only then is detail set, so it is read
            // afterwards, from the server's copy of the calf.
            _app.Run(async () => detail = await _app.Start.AppContainer.Resolve<ISCAnimalDetailManager>().GetAnimalDetailAsync(calf));
            return detail.FatherId;
        }
    }

    [Collection("Xamarin.Forms")]
    public class NotificationsTests : NotificationJobs, IClassFixture<SignedInIxnoVan>
    {
        public NotificationsTests(SignedInIxnoVan app) : base(app) { }

        /// <summary>
        /// The father is typed into the entry two rows below its caption, and the server must store
        /// exactly that number, with its country prefix.
        /// </summary>
        [Fact]
        public void BirthWithATypedFatherIsSentWithThatFather()
            => Assert.Equal("CH 120.0009.0001.2", FatherOfTheCalfBorn("CH 120.0010.0101.4", () => Type("Ear tag number father", 2, "120.0009.0001.2")));

        [Fact]
        public void DeathBirthWithTheNaturalSirePickedByItsNameIsSent()
        {
            _app.Open("Notifications", "[button] Death birth notification");
            Pick(("Time of death", "[item] Time of death text 01"), ("Register birth race", "[item] Braunvieh"), ("Register birth race color", "[item] Braunvieh braun"),
                ("Sex", "[item] Male"), ("Ear tag number mother", "Fiona"), ("Father", "[item] Father method natural sire"), ("Ear tag number father", "Vigor"));
            // The father's field shows his ear tag number and name.
            Assert.Equal(_app.Row("Ear tag number father") + 1, _app.Row("CH 120.0009.0001.2 Vigor"));
            _app.Tap("[button] Send notification");

            SuccessPopupShowsUntilItsOk();
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void DeceasedIsNotified()
        {
            _app.Open("Notifications", "[button] Deceased notification");
            Pick(("Ear tag number barcode", "Lotti"));
            _app.Tap("[button] Send notification");

            // Exactly one alert is expected: the success entry.
            Assert.Equal(new[] { Sent }, Alerts());
        }

        [Fact]
        public void YardSlaughterPickerClosesWithThePickAndTheSlaughterIsSent()
        {
            _app.Open("Notifications", "[button] Yard slaughter notification");
            Pick(("Select slaughter ear tag number", "Max"));
            _app.Tap("[button] Submit yard slaughter notification");

            Assert.Equal(new[] { "Yard slaughter notification: Notification result success message" }, Alerts());
        }

        [Fact]
        public void EarTagLossOfTheLeftEarOfOneAnimalAndTheRightOfAnotherIsSent()
        {
            _app.Open("Notifications", "[button] Notification type 20");
            // The switch captions carry each animal's ear tag number and state. The left ear of
            // the first animal and the right ear of the second are switched on before OK.
            _app.Tap("CH 120.0001.0001.7-LeftEarSwitchControl: off");
            _app.Tap("CH 120.0001.0002.4-RightEarSwitchControl: off");
            _app.Tap("[button] OK");

            // The manager's result text appears unchanged in the single alert, with one line per
            // animal, and Alerts waits for the page that GoBackAsync returns to.
            Assert.Contains("CH 120.0001.0001.7: OK\nCH 120.0001.0002.4: OK", Assert.Single(Alerts()));
        }

        [Fact]
        public void ArrivalIsNotified()
        {
            _app.Open("Notifications", "[button] Cattle arrival notification");
            Type("Ear tag number barcode", 2, "120.0002.0003.7");
            Type("Origin animal husbandry barcode", 1, "123456.5");
            Pick(("Register birth breeding organisation", "Braunvieh Schweiz"));
            _app.Tap("[button] Send notification");

            Assert.Equal(new[] { Sent }, Alerts());
        }

        [Fact]
        public void TwoAnimalsThatLeftTheValidHoldingAWeekAgoArriveInABatch()
        {
            ShowBatchArrivalCattleList();
            _app.Tap("Rosi");
            _app.Tap("Heidi");
            _app.Tap("[button] Multi selection confirm");
            Pick(("Register birth breeding organisation", "Braunvieh Schweiz"));
            _app.Tap("[button] Submit cattle batch arrival notification");
            // Each animal's result, until the OK that closes the form.
            _app.Shown("CH 120.0002.0001.3: OK\nCH 120.0002.0002.0: OK\n");
            _app.Tap("[button] OK");

            _app.Shown("=== Notifications\n");
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void BatchArrivalListUnmarksAnAnimalTappedTwice()
        {
            ShowBatchArrivalCattleList();
            int rosi = _app.Row("Rosi");
            _app.Tap("Rosi");
            // Each animal's toggle sits on the row right below its name, and a second tap switches
            // it off again.
            _app.Shown($"Rosi\n{rosi + 1}.   [toggle] : on");
            _app.Tap("Rosi");

            _app.Shown($"Rosi\n{rosi + 1}.   [toggle] : off");
        }

        [Fact]
        public void SwineArrivalIsNotifiedAndRegisteredWithTheLabelService()
        {
            _app.Open("Notifications", "[button] Swine arrival notification");
            Type("Swine quantity", 1, "12");
            Type("Origin husbandry", 1, "123456.5");
            Pick(("Swine category", "[item]"));
            _app.Tap("[button] Submit swine arrival notification");

            // The two alerts arrive in this order: the notification result first, then the label
            // registration.
            Assert.Equal(new[] { "Swine arrival notification: Submiited arrival notification",
                "Swine arrival notification: Swine arrival label base registry succeeded" }, Alerts(2));
        }

        [Fact]
        public void EarTagsAreOrdered()
        {
            _app.Open("Notifications", "[button] Order new cattle ear tags");
            Pick(("Ear tag type", "[item]"));
            Type("Ear tag amount", 1, "5");
            _app.Tap("[button] Save");

            Assert.Equal(new[] { "Order cattle ear tags: Save order new cattle ear tags success" }, Alerts());
        }

        [Fact]
        public void LabelEarTagsAreOrderedOnceTheUserProfileIsSaved()
        {
            // The profile is saved first, and the label order depends on that saved profile.
            _app.Open("Notifications");
            _app.Screen.Execute("menu");
            _app.Tap("[menu] User profile");
            _app.Tap("[button] Save");
            _app.Open("Notifications", "[button] New label ear tag order");
            Pick(("Ear tag type", "[item]"));
            Type("Ear tag amount", 1, "4");
            _app.Tap("[button] Order");

            Assert.Equal(new[] { "Selda dex new label ear tag order: New label eartag orders success" }, Alerts());
        }

        [Fact]
        public void EarTagQueryShowsTheStatusAndAForeignAnimalsOverviewAndHistory()
        {
            _app.Open("Ear tag search");
            // The entry's caption ends in the country prefix, so only the digits are typed.
            Type("[entry] : CH", 1, "120.0001.0002.4");
            _app.Tap("[button] Cattle status request");
            _app.Shown("=== Animal status head", "Fiona");
            _app.Screen.Execute("back");
            Type("[entry] : CH", 1, "120.0002.0004.4");
            _app.Tap("[button] Animal detail");
            _app.Shown("=== Animal overview", "Zora");
            _app.Screen.Execute("back");
            // No new number is typed here, so the history request uses the second animal's number,
            // which the entry still holds.
            _app.Tap("[button] Animal history request");
            _app.Shown("=== History head", "[item] 21.03.2023 | Geburt | 1234565");

            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void BatchArrivalListKeepsTheOtherAnimalsMarkedWhenOneIsUnmarkedAfterAll()
        {
            ShowBatchArrivalCattleList();
            int rosi = _app.Row("Rosi");
            // The checkbox marks every animal in the list. The second animal's toggle is two rows
            // below the first animal's toggle.
            _app.Tap("[checkbox]");
            _app.Shown($"Rosi\n{rosi + 1}.   [toggle] : on", $"Heidi\n{rosi + 3}.   [toggle] : on");
            _app.Tap("Heidi");

            string shown = _app.Shown($"Heidi\n{rosi + 3}.   [toggle] : off");
            Assert.Contains($"Rosi\n{rosi + 1}.   [toggle] : on", shown);
        }
    }

    [Collection("Xamarin.Forms")]
    public class LeavingNotificationTests : NotificationJobs, IClassFixture<SignedInIxnoVan>
    {
        public LeavingNotificationTests(SignedInIxnoVan app) : base(app) { }

        [Fact]
        public void LeavingAsksTheDepartureReasonOnlyForSlaughterAndOffersTheDocumentsOfItsDate()
        {
            _app.Open("Notifications", "[button] Notification type 30");
            // Three days ago. The documents offered below depend on this date.
            _app.On("pick", _app.Row("[date]"), $"{DateTime.Today.AddDays(-3):yyyy-MM-dd}");
            _app.Tap("[button] Show animal list");
            _app.Tap("Lotti");
            _app.Tap("[button] OK");
            Pick(("Leave reason", "[item] Abgang zum schlachtbetrieb"));
            // The departure reason is asked only while the slaughter reason is picked. Picking
            // another reason removes it.
            _app.Shown("[button] Departure reason");
            Pick(("Leave reason", "[item] Abgang zu anderem betrieb"));
            Assert.DoesNotContain("Departure reason", _app.Shown("=== Notification type 30", "Abgang zu anderem betrieb"));
            // Three days ago, a leaving goes only without accompanying document (the picker's Back leaves none chosen).
            ScreenRows.Tap(_app.Screen, "Accompanying document", 1);
            Assert.DoesNotContain("With accompanying document", _app.Shown("[item] Without accompanying document"));
            // Back closes the picker without a choice, so Pick has to open it again to choose a
            // document.
            _app.Tap("Back");
            Pick(("Accompanying document", "[item] Without accompanying document"));
            _app.Tap("[button] Leaving confirm");

            Assert.Equal(new[] { Sent }, Alerts());
        }

        [Fact]
        public void BirthWithTheFatherPickedFromTheBreedingBullListIsSentWithThatFather()
            => Assert.Equal("CH 120.0009.0001.2", FatherOfTheCalfBorn("CH 120.0010.0103.8",
                () => Pick(("Select father entry method", "[item] Father method from breeding bull list bvch"), ("Ear tag number father", "[item] CH 120.0009.0001.2"))));

        [Fact]
        public void TransponderIsCreatedFromTheAnimalDetail()
        {
            // Open follows each caption in turn, from the tab down to the transponder page.
            _app.Open("Animal list", "Fiona", "[button] Animal detail head", "Transponder");
            Type("Prompt transponder code", 1, "12345");
            _app.Tap("[button] Save");
            PopupCloses();

            // Row returns a positive row number when a row shows both the new code and the
            // transponder caption.
            Assert.True(_app.Row("12345", "Transponder") > 0);
            Assert.Empty(_app.Alerts);
        }
    }
}
