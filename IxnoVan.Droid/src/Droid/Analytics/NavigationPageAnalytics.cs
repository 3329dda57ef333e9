/*
 * Analytics hook for page navigation on Android. The constructor refuses a null activity, and Page
 * reads the internet connection flag from the shared app context.
 */
using System;
using Android.App;

namespace IxnoVan.Droid.Analytics
{
    public class NavigationPageAnalytics: INavigationPageAnalytics
    {
        private readonly Activity _activity;
        private readonly IAppContext _appContext;
        public NavigationPageAnalytics(Activity activity, IAppContext appContext)
        {
            _activity = activity ?? throw new ArgumentNullException(nameof(activity));
            // The app context is stored without a null check, so a null context only shows up as a
            // NullReferenceException when Page first reads it.
            _appContext = appContext;
        }

        public virtual void Page(string pageName, string screenClassOverride)
        {
            var isInternetConnected = _appContext.IsInternetConnected;
        }
    }
}
