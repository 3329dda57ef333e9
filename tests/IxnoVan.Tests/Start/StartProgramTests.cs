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
    /// The start program as a user runs it, in its own process against stubs/Servers, typed at through the
    /// rows of its text screen: its simulated crash, listed in the system log.
    /// </summary>
    [Collection("Xamarin.Forms")]
    public class StartProgramTests : IClassFixture<ServersFixture>
    {
        private readonly ServersFixture _servers;

        public StartProgramTests(ServersFixture servers) => _servers = servers;

        /// <summary>A start program (start/VALMELIN) with a fresh app folder, as its Program starts it.</summary>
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

            /// <summary>Taps the first row that shows the text, or the row so many rows below it.</summary>
            public void Tap(string text, int below = 0) => _process.StandardInput.WriteLine($"tap {int.Parse(Row(text).Split('.')[0]) + below}");

            public void Dispose()
            {
                _process.StandardInput.WriteLine("quit");
                if (!_process.WaitForExit(10000))
                    _process.Kill(true);
                _process.Dispose();
            }
        }

        [Fact]
        public void SimulatedCrashIsListedInTheSystemLogAndOpens()
        {
            using var app = new Started("VALMELIN", _servers);
            app.Tap("[button] Login");
            app.Tap("Select valmelin number", 1);
            foreach (var text in new[] { "[button] " + ServersFixture.Holding, "[button] OK", "[tab] More", "[button] Simulate crash", "[button] System log", "[item] " })
                app.Tap(text);

            // The log's text, opened from the list.
            app.Row("System.Exception: Simulate Application Crash");
        }
    }
}
