/*
 * Holds the two store addresses that UpdateAppHandler picks between according to the device
 * platform.
 */
using System.Diagnostics.CodeAnalysis;

namespace IxnoVan.ViewModels {
    [ExcludeFromCodeCoverage]
    public static class AppUpdateConstants {
        public static string GooglePlayStoreUri = "https://play.google.com/store/apps/details?id=ch.aldero.ixnovan";
        public static string AppStoreUri = "https://apps.apple.com/ch/app/ixnovan/id716603209";
    }
}
