using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using IxnoVan.Tests.Servers;
using Xunit;

namespace IxnoVan.Tests.Start
{
    /// <summary>
    /// The start programs as a user runs them: each in its own process against stubs/Servers, typed at
    /// through the rows of its text screen (web views, popups, crashes, as issue 18 left them).
    /// </summary>
    [Collection("Xamarin.Forms")]
    public class StartProgramTests : IClassFixture<ServersFixture>
    {
        private readonly ServersFixture _servers;

        public StartProgramTests(ServersFixture servers) => _servers = servers;

        /// <summary>A start program (start/IxnoVan or start/VALMELIN) with a fresh app folder, as its Program starts it.</summary>
        private sealed class Started : IDisposable
        {
            private readonly Process _process;
            private readonly StringBuilder _output = new StringBuilder();

            public Started(string app, ServersFixture servers)
            {
                var info = new ProcessStartInfo(Path.Combine(System.AppContext.BaseDirectory, app + ".Start")) { RedirectStandardInput = true, RedirectStandardOutput = true };
                info.Environment["SERVICES_HOST"] = servers.BaseUrl;
                info.Environment["APP_DATA_DIR"] = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                _process = Process.Start(info);
                _process.OutputDataReceived += (_, e) => { lock (_output) _output.AppendLine(e.Data); };
                _process.BeginOutputReadLine();
            }

            /// <summary>The screen printed last, from its title line on.</summary>
            public string Screen
            {
                get
                {
                    lock (_output)
                    {
                        var text = _output.ToString();
                        return text.Substring(Math.Max(0, text.LastIndexOf("=== ", StringComparison.Ordinal)));
                    }
                }
            }

            /// <summary>The screen once it meets the condition (within 30 s), else the screen then.</summary>
            public string When(Func<string, bool> condition)
            {
                for (var until = DateTime.Now.AddSeconds(30); !condition(Screen) && DateTime.Now < until; Thread.Sleep(100)) { }
                return Screen;
            }

            /// <summary>The first row of the screen that shows the text, once it shows.</summary>
            public string Row(string text)
            {
                string RowIn(string screen) => screen.Split('\n').FirstOrDefault(line => line.Contains(text) && char.IsDigit(line[0]));
                var row = RowIn(When(screen => RowIn(screen) != null));
                Assert.True(row != null, $"No row '{text}' on the screen:\n{Screen}");
                return row;
            }

            public void Tap(string text) => Send("tap", text, 0);

            /// <summary>Taps the row under the first row that shows the label: its choice field, which shows no text of its own yet.</summary>
            public void TapUnder(string label) => Send("tap", label, 1);

            /// <summary>Types into the entry that is the given number of rows under the first row that shows the label.</summary>
            public void Type(string label, int below, string value) => Send("type", label, below, " " + value);

            private void Send(string command, string text, int below, string value = "")
                => _process.StandardInput.WriteLine($"{command} {int.Parse(Row(text).Split('.')[0]) + below}{value}");

            public void Dispose()
            {
                _process.StandardInput.WriteLine("quit");
                if (!_process.WaitForExit(10000))
                    _process.Kill(true);
                _process.Dispose();
            }
        }

        /// <summary>IxnoVan's start: the terms popup confirmed, then the sign-in on holding 1001.</summary>
        private Started SignedInIxnoVan()
        {
            var app = new Started("IxnoVan", _servers);
            // The terms page's text, from its web view.
            app.Row("Nutzungsbedingungen");
            foreach (var text in new[] { "[button] Confirm", "[button] Login", "[item] " + ServersFixture.Holding, "[button] Confirm login" })
                app.Tap(text);
            app.Row("[item] ♀ Lotti");
            return app;
        }

        [Fact]
        public void SimulatedCrashIsListedInTheSystemLogAndOpens()
        {
            using var app = new Started("VALMELIN", _servers);
            app.Tap("[button] Login");
            app.TapUnder("Select valmelin number");
            foreach (var text in new[] { "[button] " + ServersFixture.Holding, "[button] OK", "[tab] More", "[button] Simulate crash", "[button] System log", "[item] " })
                app.Tap(text);

            // The log's text, opened from the list.
            app.Row("System.Exception: Simulate Application Crash");
        }

        [Fact]
        public void BullChosenInTheCatalogueComesBackToTheInseminatorOrdering()
        {
            using var app = SignedInIxnoVan();
            foreach (var text in new[] { "[item] ♀ Lotti", "[button] Estrus calendar head", "[button] Order aldero inseminator", "[button] Ok" })
                app.Tap(text);
            app.TapUnder("Bull type");
            app.Tap("[button] Bull selection type 02");
            app.Tap("[link] Vigor");

            // The chosen bull's article on the ordering page.
            app.Row("Vigor (BV)");
        }

        [Fact]
        public void BirthSuccessPopupShowsAboveTheNotificationsOnceTheFormHasClosed()
        {
            using var app = SignedInIxnoVan();
            app.Tap("[tab] Notifications");
            app.Tap("[button] Death birth notification");
            foreach (var (field, choice) in new[] { ("Time of death", "Time of death text 01"), ("Register birth race", "Braunvieh"),
                ("Register birth race color", "Braunvieh braun"), ("Sex", "Male"), ("Ear tag number mother", "CH 120.0001.0001.7") })
            {
                app.TapUnder(field);
                app.Tap("[item] " + choice);
            }
            // The father's ear tag number goes into the entry after its country code.
            app.Type("Ear tag number father", 2, "120.0009.0001.2");
            app.Tap("[button] Send notification");
            // The form closes, and the success popup shows above the notification types until its OK.
            var shown = app.When(screen => screen.StartsWith("=== Notifications") && screen.Contains("\n--- "));
            Assert.StartsWith("=== Notifications", shown);
            Assert.Contains("\n--- ", shown);
            app.Tap("[button] OK");

            Assert.DoesNotContain("\n--- ", app.When(screen => !screen.Contains("\n--- ")));
        }
    }
}
