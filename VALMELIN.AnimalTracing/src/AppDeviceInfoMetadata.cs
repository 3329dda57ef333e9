/*
 * Immutable holder for app name, operating system and app version, set once in the constructor and
 * copied into request metadata for label ear tag orders.
 */
namespace VALMELIN.AnimalTracing
{
    public class AppDeviceInfoMetadata
    {
        public AppDeviceInfoMetadata(string appName, string operatingSystem, string appVersion)
        {
            AppName = appName;
            OperatingSystem = operatingSystem;
            AppVersion = appVersion;
        }

        public string AppName { get; }

        public string OperatingSystem { get; }

        public string AppVersion { get; }
    }
}
