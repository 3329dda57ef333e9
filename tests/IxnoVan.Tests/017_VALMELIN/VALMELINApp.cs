using System;
using System.IO;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Tests.Servers;
using VALMELIN.Localizations;
using VALMELIN.Start;
using Xamarin.Forms;
using DeviceHost = Device.DeviceHost;
using Screen = Device.Screen;

namespace IxnoVan.Tests.VALMELIN
{
    /// <summary>
    /// VALMELIN as its start joins it, against stubs/Servers, in a fresh private folder, signed in on the
    /// screen as a user does: Login, holding 1001 from the holding picker, OK. Everything runs on this
    /// thread as the phone's main thread; dialogs show on the screen, as start/VALMELIN shows them.
    /// </summary>
    public sealed class VALMELINApp : IDisposable
    {
        private readonly string _host = Environment.GetEnvironmentVariable("SERVICES_HOST"), _home = Environment.GetEnvironmentVariable("HOME"),
            _appData = Environment.GetEnvironmentVariable("APP_DATA_DIR");

        public VALMELINApp()
        {
            Servers = new ServersFixture();
            Environment.SetEnvironmentVariable("SERVICES_HOST", Servers.BaseUrl);
            // The app's private folder, as the start program sets it; the Personal folder in it, which holds the
            // SQLite file, must exist (else the file lands in the working folder, shared by every run).
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            Environment.SetEnvironmentVariable("APP_DATA_DIR", Environment.GetEnvironmentVariable("HOME"));
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            Start = new AppStart();
            Start.InitializeContainer();
            DeviceHost.Init();
            var app = Start.AppLifetimeScope.Resolve<Application>();
            Screen = new Screen(app, TextWriter.Null);
            Acr.UserDialogs.UserDialogs.Ask = Screen.AskAsync;
            app.SendStart();

            Tap("[button] " + Localized.btnLogin);
            Tap(Localized.lblSelectValmelinNumber, 1);
            Tap("[button] " + ServersFixture.Holding);
            Tap("[button] " + Localized.btnOK);
            Shown("[tab] " + Localized.titleMore);
        }

        public ServersFixture Servers { get; }
        public AppStart Start { get; }
        public Screen Screen { get; }

        public TabbedPage MainPage => (TabbedPage)Application.Current.MainPage;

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

        public void Dispose()
        {
            Start.OnDestroy();
            Servers.Dispose();
            Acr.UserDialogs.UserDialogs.Ask = null;
            Environment.SetEnvironmentVariable("SERVICES_HOST", _host);
            Environment.SetEnvironmentVariable("HOME", _home);
            Environment.SetEnvironmentVariable("APP_DATA_DIR", _appData);
        }
    }
}
