// What IxnoVan's MainActivity (IxnoVan.Droid, Android) does on this machine: the same registrations in the same
// order, with the stand-ins of stubs/Device for the Android components, then the services pointed at
// the services host (start/Shared). Android-only steps (notification channel, permissions, plugin
// platform inits) have nothing to do here.
using System;
using System.IO;
using System.Linq;
using Autofac;
using Device;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Droid.Services;
using IxnoVan.LabelBaseService.Application;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.Navigation;
using IxnoVan.Shared;
using IxnoVan.Utilities;
using IxnoVan.ViewModels;
using IxnoVan.Webservice.Application;
using IxnoVan.Webservice.Interfaces;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using SQLite;
using Start;
using Taldara.Components;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.BarCode;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.OAuthClient.Extra.Abs;
using Taldara.Components.SystemLog;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN;
using VALMELIN.AnimalTracing;
using VALMELIN.Base.Droid;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;
using Xamarin.Forms;
using ViewModelBase = Taldara.Components.XamarinForms.ViewModel.ViewModelBase;

namespace IxnoVan.Start
{
    /// <summary>
    /// Builds the app's Autofac container and runs the start-up sequence. OnCreate must run before
    /// OnDestroy. OnDestroy leaves AppContainer null, so without a new OnCreate a second call fails
    /// on its Resolve.
    /// </summary>
    public class AppStart
    {
        /// <summary>
        /// Static and created directly rather than resolved, so crash logging works before the
        /// container exists and after it is disposed.
        /// </summary>
        private static readonly DefaultSystemLog _SystemLog = new DefaultSystemLog();

        /// <summary>
        /// Root container, which holds every SingleInstance registration.
        /// </summary>
        public IContainer AppContainer { get; private set; }
        /// <summary>
        /// Child scope started right after Build. The Application is resolved from it, so
        /// InstancePerLifetimeScope services get one instance within this scope.
        /// </summary>
        public ILifetimeScope AppLifetimeScope { get; private set; }

        /// <summary>Builds the container, starts the platform, loads the application and sends it Start.</summary>
        public Application OnCreate()
        {
            // Catches exceptions that escape on any thread. A thrown object that is not an
            // Exception reaches the log as null.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => _SystemLog.LogCrashAsync(e.ExceptionObject as Exception);
            // Work run by the DeviceHost main loop is caught there and reported only through this
            // event, so it needs its own handler.
            DeviceHost.UnhandledExceptionRaiser += (sender, e) => _SystemLog.LogCrashAsync(e.Exception);

            InitializeContainer();

            // Runs after the container is built and before Application is resolved, so the
            // Application is constructed with Xamarin.Forms' platform services and the main-loop
            // synchronization context already set on this thread.
            DeviceHost.Init();
            var app = AppLifetimeScope.Resolve<Application>();
            // Routes Acr dialogs to the screen instead of the console. Screen needs the resolved
            // app, so this cannot happen earlier.
            Acr.UserDialogs.UserDialogs.Ask = new Screen(app).AskAsync;
            app.SendStart();
            return app;
        }

        public void OnDestroy()
        {
            // Shuts logging down before Dispose tears the container down. The ?. only covers a
            // null instance, since Resolve throws when the service is not registered.
            AppContainer.Resolve<ILoggingService>()?.ShutDown();
            AppContainer.Dispose();
            AppContainer = null;
        }

        /// <summary>
        /// The order of the four calls matters. In Autofac the last registration of a service wins,
        /// so RegisterServicesHost goes last to replace what the modules register for the same
        /// interfaces, and the modules can in turn replace platform components.
        /// </summary>
        public void InitializeContainer()
        {
            var builder = new ContainerBuilder();

            RegisterPlatformComponents(builder);
            RegisterDbConnection(builder);
            RegisterModule(builder);
            RegisterServicesHost(builder);

            // Calling InitializeContainer again builds a new container and scope and drops the
            // references to the old ones without disposing them.
            AppContainer = builder.Build();
            AppLifetimeScope = AppContainer.BeginLifetimeScope();
        }

        protected virtual void RegisterModule(ContainerBuilder builder)
        {
            // IxnoVanModule is registered second, so where both modules register the same service,
            // its registration is the one resolved.
            builder.RegisterModule(new OAuthClientDroidModule());
            builder.RegisterModule(new IxnoVanModule());
        }

        protected virtual void RegisterPlatformComponents(ContainerBuilder builder)
        {
            // SingleInstance gives one object for the whole container. InstancePerLifetimeScope
            // gives one per scope, which here means one within AppLifetimeScope.
            builder.RegisterType<ManufacturerBarn>().As<IManufacturerBarn>().SingleInstance();
            builder.RegisterType<ApplicationResources>().As<IApplicationResources>().InstancePerLifetimeScope();
            builder.RegisterType<ApplicationDetails>().As<IApplicationDetails>().InstancePerLifetimeScope();

            builder.RegisterType<VersionNumber>().As<IVersionNumber>().InstancePerLifetimeScope();
            builder.RegisterType<DeviceProperties>().As<IDeviceProperties>().InstancePerLifetimeScope();
            builder.RegisterType<StyleManager>().As<Taldara.Components.XamarinForms.VisualDesign.IStyleManager>().SingleInstance();
            builder.RegisterType<global::IxnoVan.FileSystem.Android.FileSystem>().As<IxnoVan.Domain.Interfaces.IFileSystem>().SingleInstance();

            builder.RegisterType<BarCodes>().As<IBarCodes>().SingleInstance();

            builder.RegisterType<ManufacturerKeySelector>().As<IManufacturerKeySelector>().SingleInstance();

            builder.RegisterType<UserPropertiesAnalytics>().As<IUserPropertiesAnalytics>().InstancePerLifetimeScope();
            builder.RegisterType<WebserviceEventAnalytics>().As<IWebserviceEventAnalytics>().InstancePerLifetimeScope();
            builder.RegisterType<NavigationPageAnalytics>().As<INavigationPageAnalytics>().InstancePerLifetimeScope();
            builder.RegisterType<PdfFileLauncher>().As<IPdfFileLauncher>().SingleInstance();
        }

        protected virtual void RegisterDbConnection(ContainerBuilder builder)
        {
            // The Personal folder is the app's private folder: the start program points it (HOME) at
            // its data folder.
            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "scdata.db");
            // RegisterInstance shares this one object with every consumer. The false is
            // sqlite-net's storeDateTimeAsTicks, so DateTime values are stored as text rather than
            // ticks.
            builder.RegisterInstance(new SQLiteConnectionString(dbPath, false));
        }

        /// <summary>The web service, animal tracing, label service and sign-in on the services host.</summary>
        protected virtual void RegisterServicesHost(ContainerBuilder builder)
        {
            // The factory runs on the first resolve only, because of SingleInstance. It rewrites
            // each endpoint the provider holds to the services host, keeping path and query, so an
            // endpoint with path /api/v2 becomes the SERVICES_HOST address followed by /api/v2.
            builder.Register(c =>
            {
                var provider = new ServiceEndpointProvider();
                // Keys is copied to a list first, so the loop does not enumerate the collection
                // its indexer writes to.
                foreach (var key in provider.Keys.ToList())
                    provider[key] = LocalServices.At(provider[key]);
                return provider;
            }).As<IServiceEndpointProvider>().SingleInstance();
            // Registered after the modules, so these replace the modules' registrations of the
            // same interfaces.
            builder.RegisterType<LocalWebserviceConfigGenerator>().As<IWebserviceConfigGenerator>().SingleInstance();
            builder.RegisterType<LocalLabelBaseServiceSettings>().As<ILabelBaseServiceSettings>().SingleInstance();
            builder.RegisterType<LocalOpenAuthClientOptionsSetting>().As<IOpenAuthClientOptionsSetting<OAuthClientOptions>>().InstancePerLifetimeScope();
            // Named Page-SearchBullArticle and exposed as two interfaces. With
            // InstancePerDependency each resolve, by name or either interface, gives a new object,
            // so the two interfaces resolved separately are different instances.
            builder.RegisterType<LocalSearchBullArticleViewModel>().Named<ViewModelBase>("Page-SearchBullArticle")
                .As<ISearchBullArticleViewModel>().As<ISearchedSelectedBullArticle>().InstancePerDependency();
        }

        /// <summary>The label service settings with the service's URL on the services host.</summary>
        private class LocalLabelBaseServiceSettings : LabelBaseServiceSettings
        {
            /// <summary>
            /// Both Configure overloads are overridden so the URL is rewritten whichever one is
            /// called; the tokens pass through unchanged.
            /// </summary>
            public override void Configure(string url, string openAuthToken) => base.Configure(LocalServices.At(url), openAuthToken);

            public override void Configure(string url, string openAuthToken, string labelBaseToken)
                => base.Configure(LocalServices.At(url), openAuthToken, labelBaseToken);
        }

        /// <summary>The bull article search with the bull catalogue's address (UrlDictionary) on the services host.</summary>
        private class LocalSearchBullArticleViewModel : SearchBullArticleViewModel
        {
            /// <summary>
            /// Takes the base class's dependencies unchanged; only BullArticlesUrl behaves
            /// differently.
            /// </summary>
            public LocalSearchBullArticleViewModel(INamedNavigation navigator, IDialog dialog, IMessageHub messageHub,
                IOpenAuthValidationUiHelper openAuthValidationUiHelper, ILocaleManager localeManager, ISearchBullArticleManager manager,
                IModalNavigation modalNavigation, ISearchedSelectedBullArticleParser jsonParser)
                : base(navigator, dialog, messageHub, openAuthValidationUiHelper, localeManager, manager, modalNavigation, jsonParser)
            {
            }

            public override string BullArticlesUrl
            {
                get => base.BullArticlesUrl;
                // Null is kept as null because LocalServices.At builds a Uri from its argument,
                // which throws on null. Any other value is stored already pointed at the services
                // host, and the getter returns it as stored.
                set => base.BullArticlesUrl = value == null ? null : LocalServices.At(value);
            }
        }
    }
}
