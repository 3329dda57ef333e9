// Stand-in for Xamarin.Essentials.VersionTracking: the versions and builds that have run are
// recorded in the preferences, as on the phone.
using System.Linq;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Only IsFirstLaunchForCurrentBuild, CurrentVersion and CurrentBuild are exposed here; the
    /// library also has IsFirstLaunchEver, PreviousVersion and the version histories.
    /// </summary>
    public static class VersionTracking
    {
        const string VersionsKey = "VersionTracking.Versions";
        const string BuildsKey = "VersionTracking.Builds";
        static bool _tracked, _isFirstLaunchForCurrentBuild;

        public static void Track()
        {
            if (_tracked)
                return;
            _tracked = true;
            var builds = Preferences.Get(BuildsKey, string.Empty).Split('|').Where(b => b.Length > 0).ToList();
            _isFirstLaunchForCurrentBuild = !builds.Contains(CurrentBuild);
            if (_isFirstLaunchForCurrentBuild)
                Preferences.Set(BuildsKey, string.Join("|", builds.Append(CurrentBuild)));
            var versions = Preferences.Get(VersionsKey, string.Empty).Split('|').Where(v => v.Length > 0).ToList();
            if (!versions.Contains(CurrentVersion))
                Preferences.Set(VersionsKey, string.Join("|", versions.Append(CurrentVersion)));
        }

        public static bool IsFirstLaunchForCurrentBuild
        {
            get { Track(); return _isFirstLaunchForCurrentBuild; }
        }

        public static string CurrentVersion => AppInfo.VersionString;

        public static string CurrentBuild => AppInfo.BuildString;
    }
}
