/*
 * Holds four test classes, each with its own SignedInIxnoVan fixture shared by that class's tests.
 * All of them sit in the "Xamarin.Forms" collection, so xUnit runs them one after another rather
 * than in parallel. ListsTests clears Alerts on construction so each test's Assert.Empty counts
 * only its own alerts. Signing out and disposing the servers break the session, so those tests
 * have classes and fixtures of their own.
 */
using System.Linq;
using Autofac;
using IxnoVan.Enums;
using IxnoVan.Common.Interfaces;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Lists
{
    /// <summary>IxnoVan's animal list, animal pages, user profile and menu pages on the screen, signed in against stubs/Servers.</summary>
    [Collection("Xamarin.Forms")]
    public class ListsTests : IClassFixture<SignedInIxnoVan>
    {
        /// <summary>
        /// Bella's animal id, expected on Fiona's detail as the mother id and tapped there to open
        /// the mother's overview.
        /// </summary>
        private const string Bella = "CH 120.0001.0001.7";
        private readonly SignedInIxnoVan _app;

        public ListsTests(SignedInIxnoVan app)
        {
            _app = app;
            // The fixture outlives each test, so alerts left by earlier tests are dropped here.
            _app.Alerts.Clear();
        }

        [Fact]
        public void AnimalListIsSortedAsPickedAndFilteredByTheTypedText()
        {
            _app.Open("Animal list", "Animal list sort type", "[item] Animal list sort type 4");
            // By breed code: the BV animals, then Lotti (RH).
            Assert.True(_app.Row("] ♂ Max") < _app.Row("] ♀ Lotti"), _app.Shown("Animal list sort type 4"));

            _app.On("type", _app.Row("[entry] Search"), "fio");
            _app.Gone("] ♀ Bella");
            // After filtering by "fio", exactly one rendered row may be a list item.
            Assert.Single(_app.Screen.Render().Split('\n'), row => row.Contains("[item] "));
            _app.Shown("] ♀ Fiona");
        }

        [Fact]
        public void AnimalListSortedWhileFilteredShowsEveryAnimalAgainWhenTheFilterIsCleared()
        {
            _app.Open("Animal list");
            _app.On("type", _app.Row("[entry] Search"), "fio");
            _app.Gone("] ♀ Bella");
            _app.Tap("Animal list sort type");
            _app.Tap("[item] Animal list sort type 1");
            _app.Shown("] ♀ Fiona");

            // Typing an empty string clears the filter, and all four animals must return even
            // though the sort was applied while filtered.
            _app.On("type", _app.Row("[entry] Search"), "");
            _app.Shown("] ♀ Bella", "] ♀ Fiona", "] ♀ Lotti", "] ♂ Max");
        }

        [Fact]
        public void AnimalListConfigShowsTheStoredChoiceWhenItOpensAgain()
        {
            _app.Open("Animal list", "\uf013");
            // Each checkbox sits on the row before its label. Rendered rows start with "index. ",
            // so "\nN. [checkbox] x" matches a ticked box on row N.
            int age = _app.Row("Age in month") - 1, ipsSuisse = _app.Row("Ips suisse label") - 1;
            _app.Shown($"\n{age}. [checkbox] x", $"\n{ipsSuisse}. [checkbox] x");
            // Tapping unticks Age in month, and leaving with back must close the config page.
            _app.On("tap", age);
            _app.Screen.Execute("back");
            _app.Gone("=== Cattle list config");

            // Both boxes are unticked until the page has loaded the stored choice.
            _app.Open("Animal list", "\uf013");
            // Shown first waits for the Ips suisse box to be ticked, meaning the stored choice has
            // loaded; only then must Age stay unticked.
            Assert.DoesNotContain($"\n{age}. [checkbox] x", _app.Shown($"\n{ipsSuisse}. [checkbox] x"));
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void OverviewOpensTheOffspringTheDetailItsHistoryAndTheMothersOverview()
        {
            _app.Open("Animal list", "] ♀ Bella", "[button] Offspring");
            _app.Shown("| Fiona |", "| Max |");

            _app.Open("Animal list", "] ♀ Fiona", "[button] Animal detail head");
            _app.Shown("=== Animal detail head", Bella);
            _app.Tap("Animal ID");
            _app.Shown("=== History head", "| Geburt | 1001 |");
            _app.Screen.Execute("back");
            _app.On("tap", _app.Row(Bella, "Mother id"));
            _app.Shown("=== AnimalOverViewModalPage", "Bella", "[button] Animal detail");
            _app.Tap("[button] Close");
            _app.Gone("AnimalOverViewModalPage");
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void UserProfileShowsEachOrganisationWithItsValuesAndSavesTheMobileNumber()
        {
            _app.Menu("User profile");
            var organisation = _app.Row("Braunvieh Schweiz");
            // The four rows after the organisation name alternate label and value; Split(". ")[1]
            // drops the row number.
            Assert.Equal(new[] { "Is own stock inseminator", "Yes", "Is bio farm", "No" },
                _app.Shown().Split('\n').Skip(organisation + 1).Take(4).Select(row => row.Split(". ")[1]));
            _app.On("type", _app.Row("[entry]", "VALMELIN number"), "0791234567");
            _app.Tap("[button] Save");

            _app.Menu("User profile");
            _app.Shown("[entry] : 0791234567");
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void MenuShowsHelpTermsAndInfoPages()
        {
            _app.Menu("Help");
            var page = _app.Row("Help.html", "[web] ");
            // The row under the web view carries the help title in whichever of three languages
            // the app uses.
            Assert.Contains(_app.Shown().Split('\n')[page + 1], new[] { "Hilfe", "Aide", "Aiuto" }.Select(text => $"{page + 1}. {text}"));
            _app.Menu("Terms page");
            _app.Shown("Terms.html", "Nutzungsbedingungen");
            _app.Menu("Info");
            _app.Shown("=== Info", "Version ");
        }
    }

    /// <summary>Signing out, apart: it ends the session that the other tests share.</summary>
    [Collection("Xamarin.Forms")]
    public class SignOutTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public SignOutTests(SignedInIxnoVan app) => _app = app;

        [Fact]
        public void SignOutEndsTheSessionAndAsksForTheSignIn()
        {
            _app.Menu("Log on out");
            // The menu stays open over the sign-in page until the user closes it.
            _app.Screen.Execute("back");
            _app.Tap("[button] Logout");
            _app.Shown("[button] Login");
            // Beyond the screen, the app context's start status must go back to NeedToLogin.
            Assert.Equal(AppStartStatus.NeedToLogin, _app.Start.AppContainer.Resolve<IAppContext>().AppStartStatus);
        }
    }

    /// <summary>Another holding picked from the menu when the servers cannot be reached, apart: it ends the servers of its app.</summary>
    [Collection("Xamarin.Forms")]
    public class HoldingSwitchTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public HoldingSwitchTests(SignedInIxnoVan app) => _app = app;

        [Fact]
        public void HoldingPickedWhileTheServersAreGoneShowsTheError()
        {
            // Ask is static and shared with the fixture, so it is saved here and restored in the
            // finally block even if the test fails.
            var ask = Acr.UserDialogs.UserDialogs.Ask;
            // The action sheet is answered with holding 1002, every other dialog as before.
            Acr.UserDialogs.UserDialogs.Ask = (title, message, buttons, hasText, text) => buttons.Any(b => b.StartsWith("1002"))
                ? System.Threading.Tasks.Task.FromResult((System.Array.FindIndex(buttons, b => b.StartsWith("1002")), (string)null))
                : ask(title, message, buttons, hasText, text);
            try
            {
                // With the servers disposed, the holding switch must fail; this is why the test
                // has a class and fixture of its own.
                _app.Servers.Dispose();
                _app.Menu("Picker title select valmelin number");

                // The error dialog passes through the wrapper to the fixture's Ask, which records
                // it in Alerts.
                ScreenRows.WhenIdle(_app.Screen, () => _app.Alerts.Any(), () => "No error shown");
            }
            finally
            {
                Acr.UserDialogs.UserDialogs.Ask = ask;
            }
        }
    }
}
