/*
 * Returns the installed app's version name, read from the package manager for the app's own
 * package.
 */
using System;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Droid.Services
{
    [Obsolete("Use Taldara.Components.Android.ApplicationDeployment.ApplicationDetails_Android")]
    public class VersionNumber_Android : IVersionNumber
    {
        public string GetVersionNumber()
        {
            var context = Android.App.Application.Context;
            // Flag 0 asks for the basic package information only, which already includes
            // VersionName.
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }
    }
}
