/*
 * Treats a device as online when network access is full or constrained internet; every other
 * access level counts as offline.
 */
using Xamarin.Essentials.Interfaces;

namespace IxnoVan
{
    internal static class ConnectivityExtensions
    {
        internal static bool IsInternetConnected(this IConnectivity connectivity)
        {
            return connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet
                   || connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.ConstrainedInternet;
        }
    }
}
