// Stand-in for the Xamarin.Essentials.Interfaces package's implementations: each hands on to the
// static Xamarin.Essentials class of the same name.
using System;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Implementation
{
    public class AppInfoImplementation : IAppInfo
    {
        public string VersionString => AppInfo.VersionString;
    }

    public class BrowserImplementation : IBrowser
    {
        public Task OpenAsync(string uri, BrowserLaunchMode launchMode) => Browser.OpenAsync(uri, launchMode);
    }

    /// <summary>Hands ConnectivityChanged on until the container that holds it ends, as the app's process does.</summary>
    public class ConnectivityImplementation : IConnectivity, IDisposable
    {
        public ConnectivityImplementation() => Connectivity.ConnectivityChanged += OnConnectivityChanged;

        public NetworkAccess NetworkAccess => Connectivity.NetworkAccess;

        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs e) => ConnectivityChanged?.Invoke(sender, e);

        public void Dispose() => Connectivity.ConnectivityChanged -= OnConnectivityChanged;
    }

    public class DeviceInfoImplementation : IDeviceInfo
    {
        public DevicePlatform Platform => DeviceInfo.Platform;
    }

    public class EmailImplementation : IEmail
    {
        public Task ComposeAsync(EmailMessage message) => Email.ComposeAsync(message);
    }

    public class FileSystemImplementation : IFileSystem
    {
        public string AppDataDirectory => FileSystem.AppDataDirectory;
        public string CacheDirectory => FileSystem.CacheDirectory;
    }

    public class LauncherImplementation : ILauncher
    {
        public Task<bool> TryOpenAsync(string uri) => Launcher.TryOpenAsync(uri);
    }

    public class MainThreadImplementation : IMainThread
    {
        public bool IsMainThread => MainThread.IsMainThread;
        public void BeginInvokeOnMainThread(Action action) => MainThread.BeginInvokeOnMainThread(action);
        public Task InvokeOnMainThreadAsync(Func<Task> funcTask) => MainThread.InvokeOnMainThreadAsync(funcTask);
    }

    public class PhoneDialerImplementation : IPhoneDialer
    {
        public void Open(string number) => PhoneDialer.Open(number);
    }

    public class VersionTrackingImplementation : IVersionTracking
    {
        public void Track() => VersionTracking.Track();
    }
}
