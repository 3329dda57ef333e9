using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autofac;
using Xamarin.Forms;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Fertility
{
    /// <summary>The screen's pages as the user reaches them in IxnoVan's shell.</summary>
    public static class Pages
    {
        /// <summary>The tab's first page (as a tap on the tab that shows brings it back on a phone), then the rows tapped one after another.</summary>
        public static void Open(this SignedInIxnoVan app, string tab, params string[] taps)
        {
            app.Tap("[tab] " + tab);
            app.Run(() => Shell.Current.Navigation.PopToRootAsync(false));
            foreach (var text in taps)
                app.Tap(text);
        }

        /// <summary>The page of the menu's item.</summary>
        public static void Menu(this SignedInIxnoVan app, string item)
        {
            app.Screen.Execute("menu");
            app.Tap("[menu] " + item);
        }

        /// <summary>Runs the main loop until the screen no longer shows the text.</summary>
        public static void Gone(this SignedInIxnoVan app, string text)
            => ScreenRows.WhenIdle(app.Screen, () => !app.Screen.Render().Contains(text), () => "Still shown: " + text);
    }

    /// <summary>IxnoVan's fertility jobs on the screen: the animal's estrus calendar and its registrations, the herd's calendar and chart.</summary>
    [Collection("Xamarin.Forms")]
    public class FertilityTests : IClassFixture<SignedInIxnoVan>
    {
        private const string Bella = "CH 120.0001.0001.7";
        private readonly SignedInIxnoVan _app;
        private readonly string _today = DateTime.Today.ToString("dd.MM.yyyy"), _twoDaysAgo = DateTime.Today.AddDays(-2).ToString("dd.MM.yyyy");

        public FertilityTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        /// <summary>The animal's estrus registration from her estrus calendar: the date picked, the first category, then the button.</summary>
        private void RegisterEstrus(string animal, string button, DateTime date)
        {
            _app.Open("Animal list", "] ♀ " + animal, "[button] Estrus calendar head", "[button] Ixno van heat insemination");
            _app.On("pick", _app.Row("[date]"), $"{date:yyyy-MM-dd}");
            _app.On("tap", _app.Row("[image]", "Estrus category"));
            _app.Tap("[item] Estrus category 10");
            _app.Tap("[button] " + button);
            _app.Shown("=== Estrus calendar head", "[button] Register dry off");
        }

        [Fact]
        public void EstrusRegisteredIsInTheCalendarAndTheHistory()
        {
            RegisterEstrus("Fiona", "Display estrus status", DateTime.Today.AddDays(-2));
            Assert.Equal(_app.Row("Last estrus date") + 1, _app.Row(_twoDaysAgo, "Last estrus date"));

            _app.Screen.Execute("back");
            _app.Tap("[button] Estrus history");
            _app.Shown($"[item] Brunst | {_twoDaysAgo}");
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void CombinedHistoryShowsTheLatestFirstAndItsIconDeletesIt()
        {
            RegisterEstrus("Fiona", "Ixno van heat insemination", DateTime.Today);
            _app.Screen.Execute("back");
            _app.Tap("[button] Estrus history");
            var latest = _app.Row("[item] ");
            Assert.Equal(latest, _app.Row($"[item] Besamung | {_today}"));

            // The icon of the latest entry, which the user confirms.
            _app.On("tap", latest + 1);
            _app.Gone("[item] Besamung");
            Assert.Equal(new[] { "Estrus history: Confirm to delete latest notif" }, _app.Alerts);
        }

        [Fact]
        public void PregnancyControlAndDryOffAreInTheHistory()
        {
            RegisterEstrus("Lotti", "Ixno van heat insemination", DateTime.Today);
            _app.Tap("[button] Pregnancy control");
            _app.Tap("[button] Register pregnant");
            _app.Tap("[button] Register dry off");
            _app.Tap("[button] Register dry off");
            _app.Shown("=== Estrus calendar head", "Latest dry off date");
            _app.Screen.Execute("back");
            _app.Tap("[button] Estrus history");

            _app.Shown($"Trächtigkeitskontrolle | {_today}", $"Trockenstellen | {_today}");
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void MasterDataSavedShowsWhenTheSettingsOpenAgain()
        {
            _app.Menu("Settings");
            _app.On("type", _app.Row("[entry] : 21", "Estrus 2 estrus"), "22");
            _app.Tap("[button] Save");

            // The handler sends the master data after the alarm time: the settings are opened again until their
            // loaded field (the first 2x after its caption) shows it.
            bool Saved() => _app.Screen.Render().Contains($"\n{_app.Row("[entry] : 2", "Estrus 2 estrus")}. [entry] : 22\n");
            var tries = 0;
            do
            {
                _app.Screen.Execute("back");
                _app.Menu("Settings");
            }
            while (!Saved() && ++tries < 20);
            Assert.True(Saved());
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void HerdFertilityChartShowsTheHerdsInsemination()
        {
            RegisterEstrus("Lotti", "Ixno van heat insemination", DateTime.Today.AddDays(-3));
            _app.Open("Menu herd fertility", "[button] Herd calculate");

            // The insemination's point, three days before today, labelled with its date.
            _app.Shown($"{{\"x\":-3.0,\"y\":", $"\"{DateTime.Today.AddDays(-3):dd.MM.yyyy}\"");
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void HerdFertilityKeepsThePickedAnimalTypeWhenThePickerIsLeftByBack()
        {
            _app.Open("Menu herd fertility");
            _app.On("tap", _app.Row("Herd select animal type") + 1);
            _app.Tap("[item] Herd heifer selection");
            _app.On("tap", _app.Row("Herd heifer selection", "Herd select animal type"));
            _app.Tap("Back");
            _app.Gone("=== ListPickerView");
            Assert.DoesNotContain("Herd all female selection", _app.Shown("=== Herd fertility", "Herd heifer selection"));

            _app.On("tap", _app.Row("Herd select animal type") + 1);
            _app.Tap("[item] Herd all female selection");
            _app.Shown("=== Herd fertility", "Herd all female selection");
        }

        [Fact]
        public void ActionCalendarShowsTheInseminatedCowItsAlarmAndTheConfiguredEvents()
        {
            RegisterEstrus("Bella", "Ixno van heat insemination", DateTime.Today);
            // The master data's 42 days from the insemination to the pregnancy control.
            var control = DateTime.Today.AddDays(42);
            _app.Open("Action calendar");
            _app.Shown($"{Bella} | Event type pregnancy control |  Bella | {control:dd.MM.yyyy}");
            _app.Menu("Diagnostic local notif list");
            _app.Shown($"Event type pregnancy control: Alert message 1 {control:dd.MM.yy}");

            // The config page as the list's config icon opens it: its boxes ticked on the screen (dry off only, or
            // none, which shows every event type); the shell's back saves the choice and the list is filtered again.
            // Returns the boxes as the page showed them when it opened.
            bool[] Configure(bool dryOffOnly)
            {
                _app.Open("Action calendar", "\uf013");
                var boxes = new[] { "Start estrus control", "Next estrus", "Pregnancy check", "Dry off", "Calving date" }.Select(label => _app.Row(label) - 1).ToArray();
                var ticked = boxes.Select(box => _app.Screen.Render().Contains($"\n{box}. [checkbox] x")).ToArray();
                for (var i = 0; i < boxes.Length; i++)
                    if (ticked[i] != (dryOffOnly && i == 3))
                        _app.On("tap", boxes[i]);
                _app.Screen.Execute("back");
                return ticked;
            }
            Configure(dryOffOnly: true);
            _app.Gone(Bella);
            Assert.All(_app.Screen.Render().Split('\n').Where(row => row.Contains("[item] ")), item => Assert.Contains("Event type dry off", item));
            // The page shows the stored choice when it opens again.
            Assert.Equal(new[] { false, false, false, true, false }, Configure(dryOffOnly: false));
            _app.Shown($"{Bella} | Event type pregnancy control |  Bella | {control:dd.MM.yyyy}");
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void InbreedingDegreeOfAMatingWithTheFatherIsRed()
        {
            _app.Open("Animal list", "] ♀ Fiona", "[button] Inbreeding degree");
            _app.On("type", _app.Row("[entry]", "Bull identity") + 1, "120.0009.0001.2");
            _app.Tap("[button] Request inbreeding info");

            // The colour of each dot, after its caption.
            Assert.Matches(@"\. Inbreeding degree\n\d+\. \uf111 Red\n\d+\. Hereditary defect\n\d+\. \uf111 Green\n", _app.Shown("Hereditary defect"));
            Assert.Empty(_app.Alerts);
        }

        [Fact]
        public void MukuCertificateIsOrderedWithTheProgramAndBrokerPicked()
        {
            _app.Open("Animal list", "] ♀ Fiona", "[button] Muku certification");
            _app.On("tap", _app.Row("[image]", "Trademark programs"));
            _app.Tap("Trademark program text 1");
            _app.On("tap", _app.Row("[image]", "Broker"));
            _app.Tap("Borker text 1");
            _app.Tap("[button] Order");

            ScreenRows.WhenIdle(_app.Screen, () => _app.Alerts.Count > 0, () => "No answer");
            Assert.Equal(new[] { "Muku certificate page: Sent mutter kuh any trademark program" }, _app.Alerts);
        }

        [Fact]
        public void AccompanyingDocumentWizardCreatesThePdf()
        {
            // The wizard as the leaving notification opens it once Max has left.
            _app.Open("Notifications", "[button] Notification type 30");
            _app.On("tap", _app.Row("Leave reason") + 1);
            _app.Tap("[item] Abgang zu anderem betrieb");
            _app.On("tap", _app.Row("Accompanying document") + 1);
            _app.Tap("[item] With accompanying document");
            _app.Tap("[button] Show animal list");
            _app.Tap("| Max");
            _app.Tap("[button] OK");
            _app.Tap("[button] Send notification");
            _app.On("tap", _app.Row("[image]", "Acc doc indented use"));
            _app.Tap("Acc doc intended use selection sale");
            _app.On("tap", _app.Row("[image]", "Acc doc possible father"));
            _app.Tap("Acc doc possible father selection false");
            _app.Tap("\uf0a9");
            _app.On("type", _app.Row("[entry]", "App doc destination name"), "Hof Berg");
            // The husbandry control writes the number with its dot, as the user types it.
            _app.On("type", _app.Row("[entry]", "App doc destination VALMELIN number"), "123456.5");
            _app.Tap("\uf0a9");
            _app.Shown("(3/4)");
            _app.Tap("\uf0a9");
            _app.Shown("(4/4)");
            foreach (var question in new[] { "Acc doc is husbandry epidemic free", "Acc doc is husbandry animals healthy", "Acc doc are animals not medicated" })
                _app.On("tap", _app.Row("[checkbox]", question));
            _app.Tap("[button] Acc doc create");

            var cache = _app.Start.AppContainer.Resolve<Xamarin.Essentials.Interfaces.IFileSystem>().CacheDirectory;
            ScreenRows.WhenIdle(_app.Screen, () => Directory.GetFiles(cache, "*.pdf").Length > 0, () => "No PDF");
            Assert.Equal(new[] { "Notification result title: Notification result success message" }, _app.Alerts);
            Assert.Contains("(Destination Hof Berg 1234565)", File.ReadAllText(Directory.GetFiles(cache, "*.pdf").Single()));
        }
    }
}
