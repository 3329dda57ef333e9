using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Start;
using IxnoVan.Tests.Servers;
using IxnoVan.Views;
using Xamarin.Forms;
using Xunit;
using DeviceHost = Device.DeviceHost;
using Localized = IxnoVan.Localizations.Localized;
using Screen = Device.Screen;
using ViewModelBase = Taldara.Components.XamarinForms.ViewModel.ViewModelBase;

namespace IxnoVan.Tests.IxnoVanApp.Fertility
{
    /// <summary>
    /// IxnoVan as its start joins it, against stubs/Servers, in a fresh private folder, signed in on the
    /// screen as a user does: the terms confirmed, Login, holding 1001 from the list picker, Confirm login.
    /// Everything runs on this thread as the phone's main thread. Alerts are answered with their first
    /// button and kept.
    /// </summary>
    public sealed class SignedInIxnoVan : IDisposable
    {
        public const string Cow = "CH 120.0001.0002.4";

        private readonly string _host = Environment.GetEnvironmentVariable("SERVICES_HOST"), _home = Environment.GetEnvironmentVariable("HOME"),
            _appData = Environment.GetEnvironmentVariable("APP_DATA_DIR");

        public SignedInIxnoVan()
        {
            Servers = new ServersFixture();
            Environment.SetEnvironmentVariable("SERVICES_HOST", Servers.BaseUrl);
            // The app's private folder, as the start program sets it; the Personal folder in it, which holds the
            // SQLite file, must exist (else the file lands in the working folder, shared by every run).
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            Environment.SetEnvironmentVariable("APP_DATA_DIR", Environment.GetEnvironmentVariable("HOME"));
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            Acr.UserDialogs.UserDialogs.Ask = (title, message, buttons, hasText, text) =>
            {
                Alerts.Add($"{title}: {message}");
                return Task.FromResult((0, (string)null));
            };
            Start = new AppStart();
            Start.InitializeContainer();
            DeviceHost.Init();
            var app = Start.AppLifetimeScope.Resolve<Application>();
            Screen = new Screen(app, TextWriter.Null);
            app.SendStart();

            Tap("[button] " + Localized.btnConfirm);
            Tap("[button] " + global::VALMELIN.Localizations.Localized.btnLogin);
            Tap("[item] " + ServersFixture.Holding);
            Tap("[button] " + Localized.btnConfirmLogin);
            WhenIdle(() => !Shell.Current.Navigation.ModalStack.OfType<OpenAuthLoginPage>().Any(), "The sign-in page stays");
            Assert.Empty(Alerts);
        }

        public ServersFixture Servers { get; }
        public AppStart Start { get; }
        public Screen Screen { get; }
        public List<string> Alerts { get; } = new List<string>();

        /// <summary>The page on top, as the screen shows it.</summary>
        public Page Top => Shell.Current.Navigation.ModalStack.LastOrDefault() ?? Shell.Current.CurrentPage;

        /// <summary>Runs a job on this thread as the phone's main thread, as the screen does.</summary>
        public void Run(Func<Task> job)
        {
            DeviceHost.Init();
            DeviceHost.Wait(job());
        }

        /// <summary>Runs a job that shows a page (a list picker, a popup) and taps the row with the text there.</summary>
        public void Run(Func<Task> job, string tap) => Run(async () =>
        {
            Page below = null;
            WhenIdle(() => (below = Top) != null, "No page");
            var done = job();
            WhenIdle(() => Top != below || done.IsCompleted, "The job shows nothing");
            Tap(tap);
            await done;
        });

        /// <summary>Taps the first row of the screen that shows the text, once it shows (within 20 s).</summary>
        public void Tap(string text) => ScreenRows.Tap(Screen, text);

        /// <summary>The number of the first row that shows the text, after the first row that shows the label.</summary>
        public int Row(string text, string after = "") => ScreenRows.Row(Screen, text, after);

        /// <summary>A screen command (tap, type, pick) on a row, with its text or item.</summary>
        public void On(string command, int row, string value = "") => ScreenRows.On(Screen, command, row, value);

        /// <summary>The screen once it shows all the texts.</summary>
        public string Shown(params string[] texts) => ScreenRows.Shown(Screen, texts);

        public T ViewModel<T>(string name) => (T)(object)Start.AppContainer.ResolveNamed<ViewModelBase>(name);

        private void WhenIdle(Func<bool> condition, string otherwise)
            => ScreenRows.WhenIdle(Screen, condition, () => otherwise + "\n" + string.Join("\n", Alerts));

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
