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
    /// Alerts are answered with their first button and kept.
    /// </summary>
    public sealed class SignedInIxnoVan : ScreenApp
    {
        public const string Cow = "CH 120.0001.0002.4";

        public SignedInIxnoVan()
        {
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

        public AppStart Start { get; }
        public List<string> Alerts { get; } = new List<string>();

        /// <summary>The page on top, as the screen shows it.</summary>
        public Page Top => Shell.Current.Navigation.ModalStack.LastOrDefault() ?? Shell.Current.CurrentPage;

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

        public T ViewModel<T>(string name) => (T)(object)Start.AppContainer.ResolveNamed<ViewModelBase>(name);

        private void WhenIdle(Func<bool> condition, string otherwise)
            => ScreenRows.WhenIdle(Screen, condition, () => otherwise + "\n" + string.Join("\n", Alerts));

        public override void Dispose()
        {
            Start.OnDestroy();
            base.Dispose();
        }
    }
}
