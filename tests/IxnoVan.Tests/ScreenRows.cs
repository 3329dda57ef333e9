using System;
using System.Linq;
using System.Threading;
using Xunit;
using DeviceHost = Device.DeviceHost;
using Screen = Device.Screen;

namespace IxnoVan.Tests
{
    /// <summary>
    /// The text screen's rows as a user reads them: a row is found by the text it shows, after the row
    /// that shows a label (the field under its caption), once the screen shows it while the main loop
    /// has nothing to do (within 20 s), as a user reads a screen that has settled. Both apps' fixtures
    /// hand their screen to these.
    /// </summary>
    public static class ScreenRows
    {
        /// <summary>The number of the first row that shows the text, after the first row that shows the label.</summary>
        public static int Row(Screen screen, string text, string after = "")
        {
            int row = 0;
            WhenIdle(screen, () => (row = Find(screen.Render(), text, after)) > 0, () => $"No row '{text}' after '{after}'");
            return row;
        }

        /// <summary>A screen command (tap, type, pick) on a row, with its text or item.</summary>
        public static void On(Screen screen, string command, int row, string value = "")
        {
            OnMainLoop();
            screen.Execute($"{command} {row} {value}".TrimEnd());
        }

        /// <summary>Taps the first row that shows the text, or the row so many rows below it.</summary>
        public static void Tap(Screen screen, string text, int below = 0) => On(screen, "tap", Row(screen, text) + below);

        /// <summary>Types the text into the row so many rows below the row that shows the label.</summary>
        public static void Type(Screen screen, string label, int below, string text) => On(screen, "type", Row(screen, label) + below, text);

        /// <summary>The screen once it shows all the texts.</summary>
        public static string Shown(Screen screen, params string[] texts)
        {
            string shown = null;
            WhenIdle(screen, () => texts.All((shown = screen.Render()).Contains), () => "Not shown: " + string.Join(", ", texts));
            return shown;
        }

        /// <summary>
        /// Runs the main loop until the condition holds, looked at whenever the loop has nothing to do (within
        /// 20 s); else fails with what it says and the screen.
        /// </summary>
        public static void WhenIdle(Screen screen, Func<bool> condition, Func<string> otherwise)
        {
            OnMainLoop();
            var until = DateTime.Now.AddSeconds(20);
            var holds = false;
            DeviceHost.RunUntil(() => holds || DateTime.Now > until, TimeSpan.FromMilliseconds(10), () => holds = condition());
            Assert.True(holds, $"{otherwise()}:\n{screen.Render()}");
        }

        /// <summary>
        /// Makes this thread the main thread, with the main loop's synchronization context, unless it is (a
        /// test may run on another thread than its fixture, and with the test framework's context).
        /// </summary>
        static void OnMainLoop()
        {
            if (!DeviceHost.IsMainThread || SynchronizationContext.Current?.GetType().DeclaringType != typeof(DeviceHost))
                DeviceHost.Init();
        }

        static int Find(string shown, string text, string after) => shown.Split('\n')
            .Select(line => line.TrimEnd('\r').Split(". ", 2))
            .Where(parts => parts.Length == 2 && int.TryParse(parts[0], out _))
            .SkipWhile(parts => !parts[1].Contains(after, StringComparison.Ordinal))
            .Where(parts => parts[1].Contains(text, StringComparison.Ordinal))
            .Select(parts => int.Parse(parts[0]))
            .FirstOrDefault();
    }
}
