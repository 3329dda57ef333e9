using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Start;
using IxnoVan.Tests.Servers;
using IxnoVan.ViewModels;
using IxnoVan.Views;
using Taldara.Components.XamarinForms;
using Xamarin.Forms;
using Xunit;
using Device;
using Rg.Plugins.Popup.Services;

namespace IxnoVan.Tests.IxnoVanApp.Notifications
{
    /// <summary>
    /// IxnoVan as start/IxnoVan joins it, against stubs/Servers: the app's start, then its sign-in page
    /// (login, holding 1001 from the list picker, confirm). The application is a single instance, so its
    /// start handler and view model factory come from the container itself. Alerts are answered with
    /// their first button and kept.
    /// </summary>
    public sealed class NotifApp : IDisposable
    {
        private readonly string _host = Environment.GetEnvironmentVariable("SERVICES_HOST"), _home = Environment.GetEnvironmentVariable("HOME");

        public NotifApp()
        {
            Servers = new ServersFixture();
            Environment.SetEnvironmentVariable("SERVICES_HOST", Servers.BaseUrl);
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            Acr.UserDialogs.UserDialogs.Ask = (title, message, buttons, hasText, text) =>
            {
                Alerts.Add($"{title}: {message}");
                return Task.FromResult((0, (string)null));
            };
            Start = new AppStart();
            Start.InitializeContainer();
            DeviceHost.Init();
            Screen = new Screen(Start.AppLifetimeScope.Resolve<Application>(), TextWriter.Null);
            Run(() => Start.AppContainer.Resolve<IAppStartHandler>().OnAppStartAsync());
            // The start ends by showing the terms over the sign-in page; the sign-in runs under them.
            var shown = DateTime.Now.AddSeconds(10);
            DeviceHost.RunUntil(() => PopupNavigation.Instance.PopupStack.Any(page => page is TermsPage) || DateTime.Now > shown);

            var login = (OpenAuthLoginViewModel)Shell.Current.Navigation.ModalStack.OfType<OpenAuthLoginPage>().Single().BindingContext;
            // The test user keeps two holdings: the login offers them in the list picker. Now and then the
            // picker ends without a pick (seen beside the terms popup); the user then picks with the button.
            var holding = ServersFixture.Holding.ToString();
            Run(() => ((AsyncCommand)login.LoginCommand).RunAsync(null), holding, true);
            for (var retry = 0; retry < 3 && login.ValmelinNumber == null; retry++)
                Run(() => ((AsyncCommand)login.SelectValmelinNumberCommand).RunAsync(null), holding);
            Assert.True(ServersFixture.Holding == login.ValmelinNumber, string.Join(",", Alerts));
            Run(() => ((AsyncCommand)login.ConfirmLoginCommand).RunAsync(null));
            Assert.Empty(Alerts);
        }

        public ServersFixture Servers { get; }
        public AppStart Start { get; }
        public Screen Screen { get; }
        public List<string> Alerts { get; } = new List<string>();

        public T ViewModel<T>(string name) => (T)(object)Start.AppContainer.Resolve<IViewModelFactory>().GetViewModelAsync(name).Result;

        public Page Top => Shell.Current.Navigation.ModalStack.LastOrDefault() ?? Shell.Current.Navigation.NavigationStack.Last();

        /// <summary>
        /// Runs the job while the main loop turns on this thread, as the screen does; then taps the row
        /// that shows this text once it is there (a job may wait for that tap, or open a page and end).
        /// </summary>
        public void Run(Func<Task> job, string tap = null, bool mayNotAsk = false)
        {
            // The tap waits for the page that the job opens, so it cannot hit the page below.
            var shownBefore = Screen.Render().Split('\n')[0];
            var task = Task.Run(job);
            var tapped = tap == null;
            var until = DateTime.Now.AddSeconds(30);
            DeviceHost.RunUntil(() => (task.IsCompleted && (tapped || mayNotAsk)) || DateTime.Now > until, TimeSpan.FromMilliseconds(100), () => tapped = tapped || ((task.IsCompleted || Screen.Render().Split('\n')[0] != shownBefore) && Tap(tap)));
            Assert.True(task.IsCompleted && (tapped || mayNotAsk), "The job waits for the user: " + string.Join("\n", Alerts) + "\n" + Screen.Render() + string.Join(",", Shell.Current.Navigation.ModalStack.Select(p => p.GetType().Name)) + task.Status);
            var settled = DateTime.Now.AddMilliseconds(300);
            DeviceHost.RunUntil(() => DateTime.Now > settled);
            task.GetAwaiter().GetResult();
        }

        public T Get<T>(Func<Task<T>> job)
        {
            T result = default;
            Run(async () => result = await job());
            return result;
        }

        /// <summary>Taps the first row of the screen that shows this text, as the user does; false while there is none.</summary>
        public bool Tap(string text)
        {
            var row = Screen.Render().Split('\n').FirstOrDefault(line => line.Contains(". [") && line.Contains(text, StringComparison.OrdinalIgnoreCase));
            if (row == null) return false;
            Screen.Execute("tap " + row.Substring(0, row.IndexOf('.')));
            return true;
        }

        public void Dispose()
        {
            Start.OnDestroy();
            Servers.Dispose();
            Acr.UserDialogs.UserDialogs.Ask = null;
            Environment.SetEnvironmentVariable("SERVICES_HOST", _host);
            Environment.SetEnvironmentVariable("HOME", _home);
        }
    }
}
