using System;
using System.Linq;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xamarin.Forms;
using Xunit;
using DeviceHost = Device.DeviceHost;

namespace IxnoVan.Tests.IxnoVanApp.Rows
{
    /// <summary>
    /// IxnoVan's jobs through the rows of the text screen only (tap, type, pick), as a user reaches
    /// image buttons, empty tappable fields, the controls inside list items and the date dialog.
    /// </summary>
    [Collection("Xamarin.Forms")]
    public class ScreenRowsTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;
        private readonly string _twoDaysAgo = DateTime.Today.AddDays(-2).ToString("dd.MM.yyyy");

        public ScreenRowsTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        /// <summary>The first row that shows the text, after the first row that shows the label, once it shows (within 20 s).</summary>
        private int Row(string text, string label = "")
        {
            var until = DateTime.Now.AddSeconds(20);
            int row = 0;
            DeviceHost.RunUntil(() => (row = _app.Screen.Render().Split('\n').SkipWhile(l => !l.Contains(label)).Where(l => l.Contains(text) && char.IsDigit(l[0]))
                .Select(l => int.Parse(l.Split('.')[0])).FirstOrDefault()) > 0 || DateTime.Now > until);
            Assert.True(row > 0, $"No row '{text}' after '{label}' on the screen:\n{_app.Screen.Render()}");
            return row;
        }

        /// <summary>A screen command (tap, type, pick) on the first row that shows the text after the label.</summary>
        private void On(string command, string text, string label, string value = "") => _app.Screen.Execute($"{command} {Row(text, label)} {value}".TrimEnd());

        /// <summary>The tab's first page, as a tap on the tab that is shown brings it back on the phone.</summary>
        private void OpenTab(string tab)
        {
            _app.Tap("[tab] " + tab);
            _app.Run(() => Shell.Current.Navigation.PopToRootAsync(false));
        }

        /// <summary>The animal's overview from the animal list, then the rows tapped one after another.</summary>
        private void Open(string animal, params string[] taps)
        {
            OpenTab("Animal list");
            foreach (var text in taps.Prepend(animal))
                _app.Tap(text);
        }

        [Fact]
        public void EarTagLossOfBothEarsOfTwoAnimalsIsSentWithTheCheckBoxesOfTheirItems()
        {
            OpenTab("Notifications");
            _app.Tap("[button] Notification type 20");
            foreach (var cow in new[] { "CH 120.0001.0001.7", "CH 120.0001.0002.4" })
                foreach (var ear in new[] { "Left", "Right" })
                    _app.Tap($"{cow}-{ear}EarSwitchControl: off");
            _app.Tap("[button] OK");

            var until = DateTime.Now.AddSeconds(20);
            DeviceHost.RunUntil(() => _app.Alerts.Count > 0 || DateTime.Now > until);
            Assert.Contains("CH 120.0001.0001.7: OK\nCH 120.0001.0002.4: OK", Assert.Single(_app.Alerts));
        }

        [Fact]
        public void MatingIsRegisteredOnTheDatePicked()
        {
            Open("Bella", "[button] Estrus calendar head", "[button] Register zo mating");
            On("pick", "[date]", "Zo mating date", $"{DateTime.Today.AddDays(-2):yyyy-MM-dd}");
            On("tap", "[image]", "Bull identity");
            _app.Tap("[button] CH 120.0009.0001.2");
            _app.Tap("[button] Submit zo mating registration");

            Assert.True(Row(_twoDaysAgo, "Latest insemination date") > 0);
        }

        [Fact]
        public void InseminationWithABullPickedFromTheListIsRegistered()
        {
            Open("Fiona", "[button] Estrus calendar head", "[button] Register insemination");
            // The page takes taps once its wait dialog has closed, when the sexing method shows.
            Row("Untreated");
            On("pick", "[date]", "Zo insemination date", $"{DateTime.Today.AddDays(-2):yyyy-MM-dd}");
            // Huray is in the bull list and in the seed stock, whichever the page starts with.
            On("tap", "[imagebutton]", "Bull identity");
            _app.Tap("Huray");
            _app.Tap("[button] Submit zo insemination");

            Assert.True(Row(_twoDaysAgo, "Latest insemination date") > 0);
        }

        [Fact]
        public void StockMedicineIsChosenInItsEmptyNameFieldAndAddedToTheDiagnosis()
        {
            Open("Lotti", "[button] Health data list", "New diagnosis");
            On("tap", "[image]", "Organ system");
            On("type", "[entry]", "Veterinary name", "Dr. Huber");
            _app.Tap("[button] Save diagnosis");
            // Once saved, the diagnosis can be deleted, and the medication follows.
            Row("[button] Delete diagnosis");
            _app.Tap("[button] Proceed to medication");
            _app.Tap("Select stock medicine");
            On("tap", "[field]", "Medicine name");
            _app.Tap("Penicillin 300");
            On("type", "[entry]", "Amount of medicine", "3");
            _app.Tap("[button] Save");

            Assert.True(Row("[item] Penicillin 300") > 0);
        }
    }
}
