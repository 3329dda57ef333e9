using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Tests.Servers;
using DeviceHost = Device.DeviceHost;
using Screen = Device.Screen;

namespace IxnoVan.Tests
{
    /// <summary>
    /// An app of the job tests against a fresh stubs/Servers, in a fresh private folder as its start program sets
    /// it, used on its screen: the rows tapped, typed and picked (ScreenRows). Everything runs on this thread as the
    /// phone's main thread. Disposed, the servers end and the environment is as before.
    /// </summary>
    public abstract class ScreenApp : IDisposable
    {
        private static readonly string[] Variables = { "SERVICES_HOST", "HOME", "APP_DATA_DIR" };
        private readonly string[] _before = Variables.Select(Environment.GetEnvironmentVariable).ToArray();

        protected ScreenApp()
        {
            Servers = new ServersFixture();
            Environment.SetEnvironmentVariable("SERVICES_HOST", Servers.BaseUrl);
            // The app's private folder, as the start program sets it; the Personal folder in it, which holds the
            // SQLite file, must exist (else the file lands in the working folder, shared by every run).
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            Environment.SetEnvironmentVariable("APP_DATA_DIR", Environment.GetEnvironmentVariable("HOME"));
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
        }

        public ServersFixture Servers { get; }
        public Screen Screen { get; protected set; }

        /// <summary>Runs a job on this thread as the phone's main thread, as the screen does.</summary>
        public void Run(Func<Task> job)
        {
            DeviceHost.Init();
            DeviceHost.Wait(job());
        }

        /// <summary>Taps the first row of the screen that shows the text, or the row so many rows below it, once it shows (within 20 s).</summary>
        public void Tap(string text, int below = 0) => ScreenRows.Tap(Screen, text, below);

        /// <summary>The number of the first row that shows the text, after the first row that shows the label.</summary>
        public int Row(string text, string after = "") => ScreenRows.Row(Screen, text, after);

        /// <summary>A screen command (tap, type, pick) on a row, with its text or item.</summary>
        public void On(string command, int row, string value = "") => ScreenRows.On(Screen, command, row, value);

        /// <summary>The screen once it shows all the texts.</summary>
        public string Shown(params string[] texts) => ScreenRows.Shown(Screen, texts);

        public virtual void Dispose()
        {
            Servers.Dispose();
            Acr.UserDialogs.UserDialogs.Ask = null;
            for (var i = 0; i < Variables.Length; i++)
                Environment.SetEnvironmentVariable(Variables[i], _before[i]);
        }
    }
}
