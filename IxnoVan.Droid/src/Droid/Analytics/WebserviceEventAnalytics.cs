/*
 * Logs a web service call for analytics when the device is online, putting the API method name
 * into an Android Bundle under the key "Api_Name".
 */
using System;
using Android.OS;
using IxnoVan.Common.Interfaces;

namespace IxnoVan.Droid.Analytics
{
    public class WebserviceEventAnalytics: IWebserviceEventAnalytics
    {
        private readonly IAppContext _appContext;
        public WebserviceEventAnalytics(Android.App.Activity activity, IAppContext appContext)
        {
            // Only the activity is checked for null; a null methodName would throw at its Length
            // check below.
            if (activity == null)
                throw new ArgumentNullException(nameof(activity));
            _appContext = appContext;
        }

        public virtual void WebserviceEventLog(string methodName)
        {
            if (!_appContext.IsInternetConnected)
            {
                return;
            }

            var analyticsBundle = new Bundle();
            // Names of up to 40 characters pass unchanged; longer ones are cut to their first 39,
            // so a 45-character name becomes 39 characters.
            var apiMethodName = (methodName.Length <=40 ? methodName : methodName.Substring(0,39));
            analyticsBundle.PutString(("Api_Name"), apiMethodName);
        }
    }
}
