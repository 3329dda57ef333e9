using System.IO;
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
    /// screen as a user does: Login, holding 1001 from the holding picker, OK. Dialogs show on the
    /// screen, as start/VALMELIN shows them.
    /// </summary>
    public sealed class VALMELINApp : ScreenApp
    {
        public VALMELINApp()
        {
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

        public AppStart Start { get; }

        public TabbedPage MainPage => (TabbedPage)Application.Current.MainPage;

        public override void Dispose()
        {
            Start.OnDestroy();
            base.Dispose();
        }
    }
}
