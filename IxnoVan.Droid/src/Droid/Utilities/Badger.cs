/*
 * BadgeServiceAndroid fulfils the shared IBadgeService by building a Badge on the application
 * context and passing the count to the badger it returns. BadgerAbstract is a base for badgers
 * whose helpers read a context kept in a static field.
 */
using System.Collections.Generic;
using Android.Content;
using Xamarin.Essentials;

namespace IxnoVan.Droid.Utilities {
    //https://stackoverflow.com/questions/6584324/android-app-icon-with-badge
    public abstract class BadgerAbstract {
        /// <summary>
        /// Static, so each new subclass instance replaces the one context all instances share.
        /// </summary>
        protected static Context Context;

        public BadgerAbstract(Context context) {
            Context = context;
        }

        public abstract void SetBadgeCount(int badgeCount);

        public abstract List<string> GetSupportLaunchers();

        /// <summary>
        /// Expects the package to have a launch intent, since the lookup result is dereferenced
        /// directly.
        /// </summary>
        protected string getEntryActivityName() {
            return Context.PackageManager.GetLaunchIntentForPackage(Context.PackageName).Component.ClassName;
        }

        protected string getContextPackageName() {
            return Context.PackageName;
        }

        private static string LOG_TAG = "BadgeImplementation";
    }

    public class BadgeServiceAndroid : Taldara.Components.LocalNotification.IBadgeService {
        public void SetBadgeNumber(int badgeCount) {
            Badge myBadge = new Badge(global::Android.App.Application.Context);
            myBadge.GetBadger().SetBadgeCount(badgeCount);
        }

        protected string getEntryActivityName(Context context) {
            return context.PackageManager.GetLaunchIntentForPackage(context.PackageName).Component.ClassName;
        }
    }
}
