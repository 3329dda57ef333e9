/*
 * Sends the user to a store page to update the app. UpdateAppAsync opens the address returned by
 * GetAppStoreUri in an external browser. GetAppStoreUri returns the Android store address on
 * Android and the other store address on every other platform, including unknown ones.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan.ViewModels {
    public class UpdateAppHandler : IUpdateAppHandler {
        private readonly IBrowser _browser;
        private readonly IDeviceInfo _deviceInfo;

        public UpdateAppHandler(IBrowser browser, IDeviceInfo deviceInfo) {
            _browser = browser ?? throw new ArgumentNullException(nameof(browser));
            _deviceInfo = deviceInfo ?? throw new ArgumentNullException(nameof(deviceInfo));
        }

        public virtual async Task UpdateAppAsync() {
            // External launch mode hands the address to the system instead of an in-app browser
            // view.
            await _browser.OpenAsync(GetAppStoreUri(), BrowserLaunchMode.External);
        }

        internal string GetAppStoreUri() {

            return (_deviceInfo.Platform == DevicePlatform.Android) ?
                AppUpdateConstants.GooglePlayStoreUri:
                AppUpdateConstants.AppStoreUri;

        }
    }
}
