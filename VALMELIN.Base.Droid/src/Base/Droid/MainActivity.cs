/*
 * Starts a Xamarin.Forms app on Android. On creation it attaches two crash handlers that write to
 * a shared static log, then builds an Autofac container from platform registrations, a SQLite
 * connection string and app modules. Next it initializes Forms, dialogs, Essentials and ZXing, and
 * finally resolves the Forms Application from a lifetime scope and loads it. The container must
 * exist before that resolve, and it is disposed when the activity is destroyed.
 */
using System;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Nfc;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Autofac;
using Autofac.Core;
using DrateRio.Xamarin.OAuthClient.Platforms.Common;
using Taldara.Components.Android.ApplicationDeployment;
using Taldara.Components.Android.Xamarin_Form_Support;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.Barcode;
using Taldara.Components.BarCode;
using Taldara.Components.SystemLog;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.VisualDesign;
using SQLite;
using VALMELIN.DataTemplates.Android;
using Xamarin.Android.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Forms.Android;
using static Android.Views.View;
using Color = Android.Graphics.Color;

namespace VALMELIN.Base.Droid
{
    public class MainActivity : FormsApplicationActivity
    {
        /// <summary>
        /// Static so that the static domain handler and the instance Android handler can both write
        /// to the same log.
        /// </summary>
        static DefaultSystemLog _SystemLog = new();
        private bool _inWriteMode;

        protected IContainer AppContainer { get; private set; }
        protected ILifetimeScope AppLifetimeScope { get; private set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // These handlers are attached before the container is built, so crashes during setup
            // are also logged.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
            // Has to run before LoadApplication below, because that call resolves from
            // AppLifetimeScope, which is only set here.
            InitializeContainer();
            

            Forms.Init(this, bundle, GetType().Assembly);
            InitializeBarcodeReaderReceiver();
            UserDialogs.Init(() => (Activity)Forms.Context);

            Xamarin.Essentials.Platform.Init(this, bundle);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
          

            // Resolving the Application from the scope lets the container supply its constructor
            // dependencies.
            LoadApplication(AppLifetimeScope.Resolve<Xamarin.Forms.Application>());
        }

        void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            Exception exception = e.Exception;
            _SystemLog.LogCrashAsync(exception);
        }

        static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // The as cast gives null when the thrown object is not an Exception, so the log may
            // receive null.
            Exception exception = unhandledExceptionEventArgs.ExceptionObject as Exception;
            _SystemLog.LogCrashAsync(exception);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // The null check and reset mean a second OnDestroy call does not dispose the container
            // again.
            if (AppContainer is not null)
            {
                AppContainer.Dispose();
                AppContainer = null;
            }
        }

        void InitializeContainer()
        {
            ContainerBuilder containerBuilder = new ContainerBuilder();
            // Autofac's default is that the last registration wins, so services registered in the
            // modules replace platform registrations of the same type.
            RegisterPlatformComponents(containerBuilder);
            RegisterDbConnection(containerBuilder);
            RegisterModule(containerBuilder);
            AppContainer = containerBuilder.Build();
            AppLifetimeScope = AppContainer.BeginLifetimeScope();
        }


        protected virtual void RegisterModule(ContainerBuilder builder)
        {
            builder.RegisterModule<OAuthClientDroidModule>();
            builder.RegisterModule<VALMELINModule>();
        }

        protected virtual void RegisterPlatformComponents(ContainerBuilder builder)
        {
            // Registers this activity itself, so components that need an Activity receive the
            // running one.
            builder.RegisterInstance<Activity>(this);
            // SingleInstance gives one shared object per container, while InstancePerLifetimeScope
            // gives one per scope, such as AppLifetimeScope.
            builder.RegisterType<ManufacturerBarn>().As<VALMELIN.Domain.IManufacturerBarn>().SingleInstance();
            builder.RegisterType<ApplicationResources_Android>().As<IApplicationResources>().InstancePerLifetimeScope();
            builder.RegisterType<ApplicationDetails_Android>().As<IApplicationDetails>().InstancePerLifetimeScope();
            builder.RegisterType<StyleManager_Android>().As<IStyleManager>().SingleInstance();
            builder.RegisterType<DataTemplateManager>().As<IDataTemplateManager>().SingleInstance();

            builder.RegisterType<PlatformOverlay>().As<IPlatformOverlay>().SingleInstance();

            builder.RegisterType<BarCodesDroid>().As<IBarCodes>().SingleInstance();
        }
        protected virtual void RegisterDbConnection(ContainerBuilder builder)
        {
            String databasePath = null;
            String databaseName = "data.db";
            // The result is the app's Personal folder joined with data.db, for example
            // <personal>/data.db.
            databasePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), databaseName);
            // The false argument is storeDateTimeAsTicks, so sqlite-net stores DateTime values as
            // text rather than ticks.
            builder.RegisterInstance(new SQLiteConnectionString(databasePath, false));
        }
        protected override void OnNewIntent(Intent intent)
        {
            if (_inWriteMode)
            {
                _inWriteMode = false;
            }
        }
        /// <summary>
        /// Empty hook called just after Forms.Init, for subclasses to set up barcode reader
        /// reception.
        /// </summary>
        protected virtual void InitializeBarcodeReaderReceiver()
        {

        }
    

    public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
    {
        // Essentials is passed the permission result so that its pending permission requests can
        // complete.
        Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
    }
    protected override void OnResume()
    {
        base.OnResume();
        ActivityMediator.Instance.Cancel();

    }
}
}
