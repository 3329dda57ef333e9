/*
 * Shows a bundled Info.html page in a web view and, once that page has loaded, writes the app
 * name, version and build into its "versionNumber" element. The constructor rejects null details
 * and resources, InitializeAsync points the base page at the resource URL, and the navigation
 * handler runs the injected script.
 */
namespace VALMELIN.Views {
    using Taldara.Components.ApplicationDeployment;
    using Taldara.Components.Globalization;
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using VALMELIN.Domain.Managers;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    public class InformationPage: VALMELINWebViewPage,
        Taldara.Components.IInitializableAsync {
        /// <summary>
        /// Must equal the file name inside TARGET_URL, because OnNavigated compares the loaded
        /// URL's file name against it; a mismatch would silently skip the injection.
        /// </summary>
        private const string TARGET_FILE = "Info.html";
        private const string TARGET_URL = "appresource:Info.html";
        private IApplicationDetails _appDetails;
        private IApplicationResources _appResources;
        public InformationPage(ILocaleRetriever localeRetriever,
            ILocaleManager localeManager, IApplicationResources appResources,
            IApplicationDetails appDetails) : base(localeRetriever,
                localeManager, appResources) {
            _appDetails = appDetails ?? throw new ArgumentNullException("appDetails");
            _appResources = appResources ?? throw new ArgumentNullException("appResources");
            this.AutomationId = "information-page-id";
        }
        /// <summary>
        /// Delegates with null, which the params overload ignores, so both overloads always load
        /// TARGET_URL.
        /// </summary>
        public virtual async Task InitializeAsync() {
            await InitializeAsync(null);
        }
        public async override Task InitializeAsync(params string[] param) {
            await base.InitializeAsync(TARGET_URL);
        }
        protected async override void OnNavigated(object sender, WebNavigatedEventArgs e) {
            base.OnNavigated(sender, e);
            string appName = _appDetails.GetApplicationName();
            string versionNumber = _appDetails.GetVersionNumber();
            string buildNumber = _appDetails.GetBuildNumber();
            // The details are read on every navigation, but script runs only when the loaded file
            // is Info.html.
            if (Path.GetFileName(e.Url) == TARGET_FILE) {
                // The three values go into a JavaScript string literal unescaped, e.g. "VALMELIN 2.1
                // (345)".
                await base.RunJSAsync(
                    $"document.getElementById(\"versionNumber\").innerHTML = " +
                    $"\"{appName} {versionNumber} ({buildNumber})\"");
            }
        }
    }
}
