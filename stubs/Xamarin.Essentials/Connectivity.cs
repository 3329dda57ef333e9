// Stand-in for Xamarin.Essentials.Connectivity: this machine is online until the screen's `offline`
// command switches it off (Switch); the setting is kept in connectivity.json in the app folder, as
// a phone's airplane mode outlasts the app, and each switch raises ConnectivityChanged.
using System;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access) => NetworkAccess = access;

        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess
            => AppData.Load("connectivity").TryGetValue(nameof(NetworkAccess), out var access) ? Enum.Parse<NetworkAccess>(access) : NetworkAccess.Internet;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>Switches the network on or off (the stand-in's own member) and raises ConnectivityChanged.</summary>
        public static void Switch(bool online)
        {
            var access = online ? NetworkAccess.Internet : NetworkAccess.None;
            AppData.Save("connectivity", new() { [nameof(NetworkAccess)] = access.ToString() });
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(access));
        }
    }
}
