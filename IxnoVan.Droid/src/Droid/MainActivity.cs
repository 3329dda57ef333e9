/*
 * Hosts the Xamarin.Forms app as its Android activity. On creation it hooks crash logging and
 * builds an Autofac container from platform registrations, a SQLite connection string and shared
 * modules, then opens one lifetime scope from it. It then initialises the UI libraries and asks
 * for missing runtime permissions before loading the Forms Application resolved from that scope.
 * The container must exist before the notification channel and the application are resolved, so
 * the order of steps in OnCreate matters. Notification taps reach the library both at creation and
 * through OnNewIntent, and the container is disposed when the activity is destroyed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Autofac;
using Taldara.Components;
using Taldara.Components.Android.ApplicationDeployment;
using Taldara.Components.Barcode;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.BarCode;
using Taldara.Components.SystemLog;
using DrateRio.Xamarin.OAuthClient.Platforms.Common;
using IxnoVan.Droid.Analytics;
using IxnoVan.Droid.Services;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Shared;
using IxnoVan.Utilities;
using IxnoVan.ViewModels;
using SQLite;
using VALMELIN.AnimalTracing;
using VALMELIN.Base.Droid;
using VALMELIN.Domain;
using Xamarin.Essentials;

namespace IxnoVan.Droid
{
    /// <summary>
    /// Rotation and screen-size changes are declared as handled here, so Android keeps this
    /// instance instead of recreating it. With SingleTop, a relaunch while the activity is on top
    /// arrives in OnNewIntent rather than in a new OnCreate.
    /// </summary>
    [Activity(Label = "@string/ApplicationName", Theme = "@style/MainTheme", LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Static so the static domain handler can reach it; it is shared by every instance of this
        /// activity.
        /// </summary>
        private static Taldara.Components.SystemLog.DefaultSystemLog _SystemLog = new DefaultSystemLog();

        /// <summary>
        /// Root container; a SingleInstance registration yields one shared object whether it is
        /// resolved here or from the scope.
        /// </summary>
        protected Autofac.IContainer AppContainer { get; private set; }
        /// <summary>
        /// Opened once from AppContainer; types registered InstancePerLifetimeScope get one
        /// instance within it, and the Forms application is resolved from it.
        /// </summary>
        protected Autofac.ILifetimeScope AppLifetimeScope { get; private set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Both handlers are attached first so failures during container setup or library init
            // are still logged. The first covers managed exceptions reaching the domain, the
            // second those raised through the Android runtime.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;

            // Must run before CreateNotificationChannel and LoadApplication, which both resolve
            // from AppLifetimeScope.
            this.InitializeContainer();

            this.CreateNotificationChannel();

            // Forms has to be initialised before LoadApplication, and Essentials gets the bundle
            // so its platform hooks, including permission results, work.
            global::Xamarin.Forms.Forms.Init(this, bundle);
            Acr.UserDialogs.UserDialogs.Init(this);
            Xamarin.Essentials.Platform.Init(this, bundle);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            Rg.Plugins.Popup.Popup.Init(this);
            InitFirebaseAnalytic();
            PromptRequestPermissions();

            // Covers the activity being started fresh by a notification tap; later taps while it
            // is on top come through OnNewIntent.
            Plugin.LocalNotification.NotificationCenter.NotifyNotificationTapped(this.Intent);

            LoadApplication(AppLifetimeScope.Resolve<Xamarin.Forms.Application>());
        }

        private void CreateNotificationChannel()
        {
            IxnoVan.Net.ToolKits.Interfaces.ILocalNotificationResourceProvider resourceProvider =
                AppLifetimeScope.Resolve<IxnoVan.Net.ToolKits.Interfaces.ILocalNotificationResourceProvider>();

            // Only the channel Id is set, taken from the provider's string resources by its
            // resource key.
            Plugin.LocalNotification.NotificationCenter.CreateNotificationChannel(new Plugin.LocalNotification.Platform.Droid.NotificationChannelRequest
            {
                Id = resourceProvider.StringResources[IxnoVan.Net.ToolKits.Interfaces.ResourceId.LocalNotificationCentre_ChannelId],
            });
        }

        private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, Android.Runtime.RaiseThrowableEventArgs e)
        {
            Exception ex = e.Exception;

            _SystemLog.LogCrashAsync(ex);
        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // ExceptionObject is typed as object, so the cast can give null and that null is what
            // gets logged.
            var ex = unhandledExceptionEventArgs.ExceptionObject as Exception;
            _SystemLog.LogCrashAsync(ex);
        }

        private void InitializeContainer()
        {
            var builder = new ContainerBuilder();

            // Order matters with Autofac: for the same service the last registration wins by
            // default, so modules registered after the platform components can override them.
            this.RegisterPlatformComponents(builder);
            this.RegisterDbConnection(builder);
            this.RegisterModule(builder);

            this.AppContainer = builder.Build();
            this.AppLifetimeScope = this.AppContainer.BeginLifetimeScope();
        }

        protected override void OnResume()
        {
            base.OnResume();
            ActivityMediator.Instance.Cancel();
        }

        protected override void OnDestroy()
        {
            // The logging service is shut down before the base teardown and before the container
            // that owns it is disposed.
            this.AppContainer.Resolve<ILoggingService>()?.ShutDown();
            base.OnDestroy();

            if (this.AppContainer == null)
            {
                return;
            }

            this.AppContainer.Dispose();
            // Clearing the reference makes the null check above skip disposal if this runs again.
            this.AppContainer = null;
        }

        /// <summary>
        /// Virtual so a derived activity can change the module set; it is called last in
        /// InitializeContainer.
        /// </summary>
        protected virtual void RegisterModule(ContainerBuilder builder)
        {
            builder.RegisterModule(new OAuthClientDroidModule());
            builder.RegisterModule(new IxnoVanModule());
        }

        protected virtual void RegisterPlatformComponents(ContainerBuilder builder)
        {
            // Registering the running activity lets components take an Activity dependency; it is
            // the instance whose OnCreate built this container.
            builder.RegisterInstance<Activity>(this);
            // SingleInstance types here are shared across the whole container, while
            // InstancePerLifetimeScope ones get one object per scope.
            builder.RegisterType<ManufacturerBarn>().As<IManufacturerBarn>().SingleInstance();
            builder.RegisterType<ApplicationResources_Android>().As<IApplicationResources>().InstancePerLifetimeScope();
            builder.RegisterType<ApplicationDetails_Android>().As<IApplicationDetails>().InstancePerLifetimeScope();

            builder.RegisterType<VersionNumber_Android>().As<IVersionNumber>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidDeviceProperties>().As<IDeviceProperties>().InstancePerLifetimeScope();
            builder.RegisterType<StyleManager>().As<Taldara.Components.XamarinForms.VisualDesign.IStyleManager>().SingleInstance();
            builder.RegisterType<global::IxnoVan.FileSystem.Android.FileSystem>().As<IxnoVan.Domain.Interfaces.IFileSystem>().SingleInstance();

            builder.RegisterType<BarCodesDroid>().As<IBarCodes>().SingleInstance();

            builder.RegisterType<ManufacturerKeySelector>().As<IManufacturerKeySelector>().SingleInstance();

            //Register Analytics
            builder.RegisterType<UserPropertiesAnalytics>().As<IUserPropertiesAnalytics>().InstancePerLifetimeScope();
            builder.RegisterType<WebserviceEventAnalytics>().As<IWebserviceEventAnalytics>().InstancePerLifetimeScope();
            builder.RegisterType<NavigationPageAnalytics>().As<INavigationPageAnalytics>().InstancePerLifetimeScope();
            builder.RegisterType<PdfFileLauncher>().As<IPdfFileLauncher>().SingleInstance();
        }

        protected virtual void RegisterDbConnection(ContainerBuilder builder)
        {
            string dbPath = null;

            // On Android, Personal maps to the app's private files directory, so the database sits
            // in internal storage.
            dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "scdata.db");

            // Only the connection string is registered; the code that opens the database resolves
            // it from the container.
            builder.RegisterInstance(new SQLiteConnectionString(dbPath, false));
        }

        protected override void OnNewIntent(global::Android.Content.Intent intent)
        {
            // Reached instead of OnCreate when a notification is tapped while this SingleTop
            // activity is already on top.
            Plugin.LocalNotification.NotificationCenter.NotifyNotificationTapped(intent);
            base.OnNewIntent(intent);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults)
        {
            // Forwarding lets Xamarin.Essentials complete its own pending permission requests.
            // Results of the request made in PromptRequestPermissions also arrive here, carrying
            // the NonLocation code.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        private void InitFirebaseAnalytic()
        {
        }

        public override void OnBackPressed()
        {
            if (MustMoveTaskToBackground()) MoveTaskToBack(false);
            else base.OnBackPressed();
        }

        /// <summary>
        /// True only on Android 10 (API 29) or later with a Shell at its root page. For example, on
        /// API 30 with a stack of 1, back sends the task to the background and keeps the activity.
        /// On API 28, or with a deeper stack, the default back handling runs.
        /// </summary>
        private static bool MustMoveTaskToBackground() => (int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.Q && IsCurrentNavigationPageRoot();

        private static bool IsCurrentNavigationPageRoot()
        {
            // A MainPage that is not a Shell yields false, so back falls through to the default
            // behaviour.
            return Xamarin.Forms.Application.Current.MainPage is Xamarin.Forms.Shell shell
                && shell.Navigation.NavigationStack.Count == 1;
        }

        #region Permissions

        private void PromptRequestPermissions()
        {
            MainActivity mainActivity = this;
            Android.Content.PM.Permission permissionStorageRead = ContextCompat.CheckSelfPermission(mainActivity, Android.Manifest.Permission.ReadExternalStorage);
            Android.Content.PM.Permission permissionStorageWrite = ContextCompat.CheckSelfPermission(mainActivity, Android.Manifest.Permission.WriteExternalStorage);
            Android.Content.PM.Permission permissionCamera = ContextCompat.CheckSelfPermission(mainActivity, Android.Manifest.Permission.Camera);
            Android.Content.PM.Permission permissionModifyAudio = ContextCompat.CheckSelfPermission(mainActivity, Android.Manifest.Permission.ModifyAudioSettings);
            Android.Content.PM.Permission permissionMicrophone = ContextCompat.CheckSelfPermission(mainActivity, Android.Manifest.Permission.RecordAudio);

            var currentPermissions = new List<string>();

            // Storage is requested as a pair only when both read and write are denied; if read is
            // granted and write denied, neither is asked for.
            if ((permissionStorageRead == Android.Content.PM.Permission.Denied) && (permissionStorageWrite == Android.Content.PM.Permission.Denied))
            {
                currentPermissions.Add(Android.Manifest.Permission.WriteExternalStorage);
                currentPermissions.Add(Android.Manifest.Permission.ReadExternalStorage);
            }

            if (permissionCamera == Android.Content.PM.Permission.Denied)
            {
                currentPermissions.Add(Android.Manifest.Permission.Camera);
            }

            if (permissionModifyAudio == Android.Content.PM.Permission.Denied)
            {
                currentPermissions.Add(Android.Manifest.Permission.ModifyAudioSettings);
            }

            if (permissionMicrophone == Android.Content.PM.Permission.Denied)
            {
                currentPermissions.Add(Android.Manifest.Permission.RecordAudio);
            }

            // A single request covers every missing permission; when none are missing, nothing is
            // requested.
            if (currentPermissions.Any())
            {
                RequestPermissions(currentPermissions.ToArray(), (int)PermissionType.NonLocation);
            }
        }

        #endregion
    }
}
