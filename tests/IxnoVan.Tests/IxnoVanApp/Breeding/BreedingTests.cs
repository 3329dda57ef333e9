using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using IxnoVan.Tests.IxnoVanApp.Health;
using Xunit;
using DeviceHost = Device.DeviceHost;

namespace IxnoVan.Tests.IxnoVanApp.Breeding
{
    /// <summary>IxnoVan's breeding jobs on the screen, from the animal's estrus calendar, against stubs/Servers.</summary>
    [Collection("Xamarin.Forms")]
    public class BreedingTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public BreedingTests(SignedInIxnoVan app)
        {
            _app = app;
            HealthTests.Home(_app);
        }

        /// <summary>The animal's estrus calendar from the animal list, then the button tapped there.</summary>
        private void Calendar(string animal, string button)
        {
            _app.Tap("[tab] Animal list");
            _app.Tap(animal);
            _app.Tap("[button] Estrus calendar head");
            _app.Tap("[button] " + button);
        }

        /// <summary>
        /// The animal's insemination registry with the bull type picked: the other type first, as the picker unticks
        /// the type already chosen, which may be the one remembered from the last registration.
        /// </summary>
        private void InseminationRegistry(string animal, string bullType)
        {
            Calendar(animal, "Register insemination");
            foreach (var type in new[] { "From the bull list", "Manual entry" }.OrderBy(type => type == bullType))
            {
                _app.On("tap", _app.Row("Bull type *") + 1);
                _app.Tap("[item] " + type);
            }
        }

        /// <summary>The field under the label shows the text.</summary>
        private void Shows(string label, string text) => Assert.Equal(_app.Row(label) + 1, _app.Row(text, label));

        /// <summary>
        /// The registration, shown on the calendar on its date two days ago, modified to three days ago from the edit
        /// icon of its row in the estrus history, which shows what the server kept (the fields under their labels):
        /// the history shows it once, with the new date, still as the first.
        /// </summary>
        private void ModifiedKeepsItsRowAndNumber(string dateLabel, (string Label, string Text)[] kept, params string[] taps)
        {
            _app.Row($"{DateTime.Today.AddDays(-2):dd.MM.yyyy}", "Latest insemination date");
            _app.On("back", 0);
            _app.Tap("[button] Estrus history");
            // The edit icon: the tappable element after the bull's in the row's item.
            _app.On("tap", _app.Row("[tap]", "Insemination number:") + 1);
            foreach (var field in kept)
                Shows(field.Label, field.Text);
            _app.On("pick", _app.Row("[date]", dateLabel), $"{DateTime.Today.AddDays(-3):yyyy-MM-dd}");
            foreach (var text in taps)
                _app.Tap(text);
            _app.Row($"{DateTime.Today.AddDays(-3):dd.MM.yyyy}", "Insemination number:");

            var inseminations = _app.Shown().Split('\n').Where(row => row.Contains("Insemination number:"));
            Assert.Contains("Insemination number: | 1 |", Assert.Single(inseminations));
        }

        /// <summary>The user profile saved with a mobile number, which an inseminator order needs.</summary>
        private void MobileNumberSaved()
        {
            _app.Tap("[tab] Animal list");
            _app.On("menu", 0);
            _app.Tap("[menu] User profile");
            // Typed once the profile has loaded (its holding's street shows), else the loaded profile replaces it.
            _app.On("type", _app.Row("[entry]", "Dorfstrasse 1"), "0795550000");
            _app.Tap("[button] Save");
            // Saved, the profile closes.
            _app.Row("[entry] Search:");
        }

        [Fact]
        public void InseminatorIsOrderedByVoiceMessageWithTheBullChosenInTheCatalogue()
        {
            MobileNumberSaved();
            Calendar("Lotti", "Order aldero inseminator");
            _app.On("tap", _app.Row("[image]", "Estrus category"));
            _app.Tap("[item] Weak");
            Shows("Estrus category", "Weak");
            _app.On("tap", _app.Row("[image]", "Bull type"));
            _app.Tap("[button] Bull selection type 02");
            _app.Tap("[link] Vigor");
            _app.Shown("Vigor (BV)");
            _app.On("tap", _app.Row("[image]", "Insemination service region selection"));
            _app.Tap("Emmental");
            var record = _app.Row("[button]", "Recording message");
            _app.On("tap", record);
            _app.On("tap", record + 2);
            _app.Tap("[button] Order aldero inseminator");

            _app.Shown("Insemination ordering successful");
            _app.Tap("[button] Ok");
            // The ordered bull is then among the last ordered.
            _app.Tap("[button] Order aldero inseminator");
            _app.On("tap", _app.Row("[image]", "Bull type"));
            _app.Tap("[button] Bull selection type 01");
            _app.Tap("[item] Vigor, Vigor (BV)");
            Shows("Bull type", "Bull selection type 01");
            _app.Row("Vigor (BV)", "Bull selection type 01");
        }

        /// <summary>An inseminator ordered for Lotti with the bulls chosen in the catalogue, in the region Seetal unless one is kept.</summary>
        private void Order(params string[] bulls)
        {
            Calendar("Lotti", "Order aldero inseminator");
            foreach (var bull in bulls)
            {
                _app.On("tap", _app.Row("[image]", bull == bulls[0] ? "Bull type" : "CH 120.0009.0001.2"));
                _app.Tap("[button] Bull selection type 02");
                _app.Tap("[link] " + bull);
            }
            if (_app.Row("[image]", "Insemination service region selection") == _app.Row("Insemination service region selection") + 1)
            {
                _app.On("tap", _app.Row("[image]", "Insemination service region selection"));
                _app.Tap("[item] Seetal");
            }
            var record = _app.Row("[button]", "Recording message");
            _app.On("tap", record);
            _app.On("tap", record + 2);
            _app.Tap("[button] Order aldero inseminator");
            _app.Shown("Insemination ordering successful");
            _app.Tap("[button] Ok");
            _app.Row("[button] Order aldero inseminator");
        }

        [Fact]
        public void LastOrderedBullsShowTheLatestFirst()
        {
            MobileNumberSaved();
            Order("Vigor", "Huray");
            HealthTests.Home(_app);
            Order("Vigor");

            _app.Tap("[button] Order aldero inseminator");
            _app.On("tap", _app.Row("[image]", "Bull type"));
            _app.Tap("[button] Bull selection type 01");
            var shown = _app.Shown("[item] Vigor", "[item] Huray");
            _app.Tap("[item] Vigor");
            Assert.True(shown.IndexOf("[item] Vigor") < shown.IndexOf("[item] Huray"), shown);
        }

        [Fact]
        public void TypedBullIsRegisteredAndItsBullTypeRemembered()
        {
            InseminationRegistry("Lotti", "Manual entry");
            _app.On("type", _app.Row("[entry] : CH") + 1, "120.0009.0002.9");
            _app.Tap("[button] Submit zo insemination");
            _app.Tap("[button] Register insemination");

            Assert.Equal(_app.Row("Bull type *") + 1, _app.Row("Manual entry", "Bull type *"));
            Assert.Equal(_app.Row("Bull identity *") + 1, _app.Row("[entry] : CH", "Bull identity *"));
        }

        /// <summary>
        /// An insemination of a typed bull that the mating quality does not know, opened for modification: the
        /// quality is asked a second after the bull shows valid and fails; the indicators stay, the app goes on.
        /// </summary>
        [Fact]
        public void TypedBullUnknownToTheMatingQualityOpensForModification()
        {
            InseminationRegistry("Lotti", "Manual entry");
            _app.On("type", _app.Row("[entry] : CH") + 1, "120.0009.0003.6");
            _app.Tap("[button] Submit zo insemination");
            _app.Row("Latest insemination date");
            _app.On("back", 0);
            _app.Tap("[button] Estrus history");
            var crashes = new List<Exception>();
            EventHandler<DeviceHost.RaiseThrowableEventArgs> crashed = (sender, e) => crashes.Add(e.Exception);
            DeviceHost.UnhandledExceptionRaiser += crashed;
            try
            {
                _app.Tap("[tap]  CH 120.0009.0003.6", 1);
                _app.Shown("=== Zo insemination modification", "CH 120.0009.0003.6");
                _app.Run(() => Task.Delay(3000));
            }
            finally
            {
                DeviceHost.UnhandledExceptionRaiser -= crashed;
            }

            Assert.Empty(crashes);
            _app.Shown("=== Zo insemination modification", "Inbreeding degree");
        }

        [Fact]
        public void InseminationFromTheBullListOnADatePickedKeepsItsRowAndNumberWhenModified()
        {
            InseminationRegistry("Bella", "From the bull list");
            _app.On("pick", _app.Row("[date]", "Zo insemination date"), $"{DateTime.Today.AddDays(-2):yyyy-MM-dd}");
            _app.On("tap", _app.Row("[imagebutton]", "Bull identity"));
            _app.Tap("[item] CH 120.0009.0002.9 Huray");
            _app.On("tap", _app.Row("[imagebutton]", "Sexing method"));
            _app.Tap("[item] Sexcel");
            _app.On("tap", _app.Row("[imagebutton]", "Gender"));
            _app.Tap("[item] Female");
            _app.Tap("[button] Submit zo insemination");

            ModifiedKeepsItsRowAndNumber("Zo insemination date", new[] { ("Sexing method", "Sexcel"), ("Gender", "Female") }, "[button] Submit zo insemination", "[button] Ok");
        }

        [Fact]
        public void MatingOnADatePickedIsRegisteredAndModified()
        {
            Calendar("Fiona", "Register zo mating");
            _app.On("pick", _app.Row("[date]", "Zo mating date"), $"{DateTime.Today.AddDays(-2):yyyy-MM-dd}");
            _app.On("tap", _app.Row("[image]", "Bull identity"));
            _app.Tap("[button] CH 120.0009.0001.2");
            _app.Tap("[button] Submit zo mating registration");

            ModifiedKeepsItsRowAndNumber("Zo mating date", new (string, string)[0], "[button] Submit zo mating registration");
        }

        [Fact]
        public void MatingOfAForeignAnimalIsRegistered()
        {
            _app.Tap("[tab] Ear tag search");
            _app.On("type", _app.Row("[entry] : CH") + 1, "120.0002.0001.3");
            _app.Tap("[button] Animal detail");
            _app.Tap("[button] Estrus calendar head");
            _app.Tap("[button] Register zo mating");
            _app.On("pick", _app.Row("[date]", "Zo mating date"), $"{DateTime.Today.AddDays(-1):yyyy-MM-dd}");
            _app.On("tap", _app.Row("[image]", "Bull identity"));
            _app.Tap("Vigor");
            _app.Tap("[button] Submit zo mating registration");
            _app.Shown("Foreign animal mating registration successful");
            _app.Tap("[button] Ok");
            _app.Row("Register zo mating");
            _app.On("back", 0);
            _app.Tap("[button] Estrus history");

            _app.Shown("=== Insemination list", "| Vigor |", $"| {DateTime.Today.AddDays(-1):dd.MM.yy} |");
        }
    }
}
