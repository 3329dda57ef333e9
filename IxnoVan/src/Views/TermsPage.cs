/*
 * Shows a mandatory popup that renders localized terms HTML, read from application resources, in a
 * web view. The hardware back button is swallowed so the popup cannot be closed that way. Link
 * taps inside the web view are sent to the device's launcher or browser.
 */
using System;
using System.Text;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.Globalization;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermsPage : PopupPage
    {
        private const string HtmlFilename = "Terms.html";

        public TermsPage(ILocaleRetriever localeRetriever, IApplicationResources applicationResources)
        {
            this.InitializeComponent();

            if (localeRetriever == null)
                throw new ArgumentNullException("localeRetriever");

            if (applicationResources == null)
                throw new ArgumentNullException("applicationResources");


            // The resource file is selected by the language code returned from the locale
            // retriever for the given region and candidate languages, then decoded as UTF-8.
            var text = applicationResources.ReadFileAsText(HtmlFilename, localeRetriever.MatchLanguageCode("CH", "de", "fr", "it"), Encoding.UTF8);

            this.TermsWebView.Source = new HtmlWebViewSource()
            {
                Html = text
            };
        }

        protected override bool OnBackButtonPressed()
        {
            //This is a mandatory popup check. We need to disable hardware back button to make sure user cannot escape out of this dialog
            return true;
        }

        protected virtual async void OnTermWebViewNavigating(object sender, WebNavigatingEventArgs e)
        {
            // Web links are cancelled so the web view itself stays on the terms content.
            if (e.Url.StartsWith("http") || e.Url.StartsWith("https"))
            {
                e.Cancel = true;
            }

            // Relative or malformed URIs stop here and are never opened externally.
            if (!IsUriWellFormatted(e.Url))
            {
                return;
            }

            // iOS hands the URI to the system launcher, while other platforms open it through the
            // browser API.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await Launcher.OpenAsync(e.Url);
            }
            else
            {
                await Browser.OpenAsync(e.Url);
            }

        }

        protected virtual bool IsUriWellFormatted(string uri)
        {
            // Both checks must pass for the URI to count as well formed.
            return Uri.TryCreate(uri, UriKind.Absolute, out Uri uriResult)
                   && Uri.IsWellFormedUriString(uri, UriKind.Absolute);
        }
    }
}
