using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using IxnoVan.Tests.Servers;
using Taldara.Components.XamarinForms;
using VALMELIN.Start;
using VALMELIN.ViewModels;
using Xamarin.Forms;
using Xunit;
using DeviceHost = Device.DeviceHost;
using ViewModelBase = Taldara.Components.XamarinForms.ViewModel.ViewModelBase;

namespace IxnoVan.Tests.VALMELIN
{
    /// <summary>
    /// VALMELIN as its start joins it, against stubs/Servers: started (tables, sign-in page as root)
    /// and signed in with the login page's view model on holding 1001, which opens the main page.
    /// </summary>
    public sealed class VALMELINApp : IDisposable
    {
        private readonly string _host = Environment.GetEnvironmentVariable("SERVICES_HOST"), _home = Environment.GetEnvironmentVariable("HOME"),
            _appData = Environment.GetEnvironmentVariable("APP_DATA_DIR");

        public VALMELINApp()
        {
            Servers = new ServersFixture();
            Environment.SetEnvironmentVariable("SERVICES_HOST", Servers.BaseUrl);
            // A fresh private folder (as start/VALMELIN's Program sets it): no stored sign-in, no stored user.
            var dataDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Environment.SetEnvironmentVariable("HOME", dataDir);
            Environment.SetEnvironmentVariable("APP_DATA_DIR", dataDir);
            // The Personal folder in it, which holds the SQLite file, must exist (else the file lands in the working folder).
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
            app.SendStart();
            RunUntil(() => app.MainPage is global::VALMELIN.Views.OpenAuthLoginPage);

            // The page factory, a single instance, resolves the pages' view models from the container itself.
            Login = (OpenAuthLoginViewModel)Start.AppContainer.Resolve<IOpenAuthLoginViewModel>();
            Run(Login.LoginCommand);
            Login.ValmelinNumber = ServersFixture.Holding;
            Run(Login.ConfirmLoginCommand);
            RunUntil(() => MainPage?.Children.Count == 4);
        }

        public ServersFixture Servers { get; }
        public AppStart Start { get; }
        public OpenAuthLoginViewModel Login { get; }
        public List<string> Alerts { get; } = new List<string>();

        public global::VALMELIN.VALMELINTabbedMainPage MainPage => Application.Current.MainPage as global::VALMELIN.VALMELINTabbedMainPage;

        /// <summary>The page on top of the current tab.</summary>
        public Page TopPage => ((NavigationPage)MainPage.CurrentPage).CurrentPage;

        /// <summary>The view model that the pages get: the page factory resolves from the container itself.</summary>
        public T ViewModel<T>(string name) => (T)(object)Start.AppContainer.ResolveNamed<ViewModelBase>(name);

        /// <summary>Runs a command as a tap does and the main loop until it is done.</summary>
        public void Run(ICommand command, object parameter = null) => Run(() => ((AsyncCommand<object>)command).RunAsync(parameter));

        /// <summary>Runs the work on this thread as the main thread, with the main loop, until it is done.</summary>
        public void Run(Func<Task> work)
        {
            DeviceHost.Init();
            DeviceHost.Wait(work());
        }

        public void RunUntil(Func<bool> until)
        {
            var watch = Stopwatch.StartNew();
            DeviceHost.RunUntil(() => until() || watch.Elapsed > TimeSpan.FromSeconds(30));
            Assert.True(until(), Application.Current?.MainPage + "\n" + string.Join("\n", Alerts));
        }

        public static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));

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
