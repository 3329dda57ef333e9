// What VALMELIN's MainActivity (VALMELIN.Base.Droid, Android) does on this machine: the same registrations in the
// same order, with the stand-ins of stubs/Device for the Android components, then the services
// pointed at the services host (start/Shared).
using System;
using System.IO;
using Autofac;
using Device;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using SQLite;
using Start;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.BarCode;
using Taldara.Components.OAuthClient.Extra.Abs;
using Taldara.Components.SystemLog;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.VisualDesign;
using VALMELIN.AnimalTracing;
using VALMELIN.Base.Droid;
using VALMELIN.DataTemplates.Android;
using Xamarin.Forms;

namespace VALMELIN.Start
{
    public class AppStart
    {
        private static readonly DefaultSystemLog _SystemLog = new DefaultSystemLog();

        public IContainer AppContainer { get; private set; }
        public ILifetimeScope AppLifetimeScope { get; private set; }

        /// <summary>Builds the container, starts the platform, loads the application and sends it Start.</summary>
        public Application OnCreate()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => _SystemLog.LogCrashAsync(e.ExceptionObject as Exception);
            DeviceHost.UnhandledExceptionRaiser += (sender, e) => _SystemLog.LogCrashAsync(e.Exception);

            InitializeContainer();

            DeviceHost.Init();
            var app = AppLifetimeScope.Resolve<Application>();
            Acr.UserDialogs.UserDialogs.Ask = new Screen(app).AskAsync;
            app.SendStart();
            return app;
        }

        public void OnDestroy()
        {
            AppContainer.Dispose();
            AppContainer = null;
        }

        public void InitializeContainer()
        {
            var builder = new ContainerBuilder();

            RegisterPlatformComponents(builder);
            RegisterDbConnection(builder);
            RegisterModule(builder);
            RegisterServicesHost(builder);

            AppContainer = builder.Build();
            AppLifetimeScope = AppContainer.BeginLifetimeScope();
        }

        protected virtual void RegisterModule(ContainerBuilder builder)
        {
            builder.RegisterModule<OAuthClientDroidModule>();
            builder.RegisterModule<VALMELINModule>();
        }

        protected virtual void RegisterPlatformComponents(ContainerBuilder builder)
        {
            builder.RegisterType<ManufacturerBarn>().As<VALMELIN.Domain.IManufacturerBarn>().SingleInstance();
            builder.RegisterType<ApplicationResources>().As<IApplicationResources>().InstancePerLifetimeScope();
            builder.RegisterType<ApplicationDetails>().As<IApplicationDetails>().InstancePerLifetimeScope();
            builder.RegisterType<StyleManager>().As<IStyleManager>().SingleInstance();
            builder.RegisterType<DataTemplateManager>().As<IDataTemplateManager>().SingleInstance();

            builder.RegisterType<PlatformOverlay>().As<IPlatformOverlay>().SingleInstance();

            builder.RegisterType<BarCodes>().As<IBarCodes>().SingleInstance();
        }

        protected virtual void RegisterDbConnection(ContainerBuilder builder)
        {
            // The Personal folder is the app's private folder: the start program points it (HOME) at
            // its data folder.
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "data.db");
            builder.RegisterInstance(new SQLiteConnectionString(databasePath, false));
        }

        /// <summary>The animal tracing service and the sign-in on the services host.</summary>
        protected virtual void RegisterServicesHost(ContainerBuilder builder)
        {
            builder.RegisterType<LocalWebserviceConfigGenerator>().As<IWebserviceConfigGenerator>().InstancePerDependency();
            builder.RegisterType<LocalOpenAuthClientOptionsSetting>().As<IOpenAuthClientOptionsSetting<OAuthClientOptions>>().InstancePerLifetimeScope();
        }
    }
}
