using System;
using System.Linq;
using Xunit;
using DeviceHost = Device.DeviceHost;
using Screen = Device.Screen;

namespace IxnoVan.Tests
{
    /// <summary>
    /// The text screen's rows as a user reads them: a command goes to the first row whose text
    /// starts with the given text, or to the row a number of rows below it (the field under its
    /// label), once that row shows while the main loop has been idle for 300 ms (within 20 s), as
    /// a user reads a screen that has settled.
    /// </summary>
    public static class ScreenRows
    {
        public static void Tap(Screen screen, string row, int below = 0) => Execute(screen, "tap", row, below);

        public static void Type(Screen screen, string row, int below, string text) => Execute(screen, "type", row, below, " " + text);

        static void Execute(Screen screen, string command, string row, int below, string text = "")
        {
            DeviceHost.Init();
            var until = DateTime.Now.AddSeconds(20);
            int? number = null;
            DeviceHost.RunUntil(() => number != null || DateTime.Now > until, TimeSpan.FromMilliseconds(300), () => number = Find(screen.Render(), row));
            Assert.True(number != null, $"No row '{row}' on the screen:\n{screen.Render()}");
            screen.Execute($"{command} {number + below}{text}");
        }

        static int? Find(string shown, string row) => shown.Split('\n')
            .Select(line => line.TrimEnd('\r').Split(". ", 2))
            .Where(parts => parts.Length == 2 && int.TryParse(parts[0], out _) && parts[1].StartsWith(row, StringComparison.Ordinal))
            .Select(parts => (int?)int.Parse(parts[0]))
            .FirstOrDefault();
    }
}
