// Stand-in for the Xamarin.Essentials.Interfaces package: the injectable interfaces of the
// Xamarin.Essentials members that the apps call.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials.Interfaces
{
    /// <summary>
    /// These interfaces hold only a few members; the package's mirror the whole Xamarin.Essentials
    /// class, IAppInfo also having BuildString and PackageName.
    /// </summary>
    public interface IAppInfo
    {
        string VersionString { get; }
    }

    public interface IBrowser
    {
        Task OpenAsync(string uri, BrowserLaunchMode launchMode);
    }

    public interface IConnectivity
    {
        NetworkAccess NetworkAccess { get; }
        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }

    public interface IDeviceInfo
    {
        DevicePlatform Platform { get; }
    }

    public interface IEmail
    {
        Task ComposeAsync(EmailMessage message);
    }

    public interface IFileSystem
    {
        string AppDataDirectory { get; }
        string CacheDirectory { get; }
    }

    public interface ILauncher
    {
        Task<bool> TryOpenAsync(string uri);
    }

    public interface IMainThread
    {
        bool IsMainThread { get; }
        void BeginInvokeOnMainThread(Action action);
        Task InvokeOnMainThreadAsync(Func<Task> funcTask);
    }

    public interface IPhoneDialer
    {
        void Open(string number);
    }

    public interface IVersionTracking
    {
        void Track();
    }
}
