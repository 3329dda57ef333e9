/*
 * Shows a URI in a web view, taken from the first initialization argument. Appresource URIs
 * resolve to a locale-specific file path; all others load as given. While browsing, http, https,
 * mailto and tel links open through the device instead of the web view. The title comes from the
 * document's title when the page is its own binding context, otherwise from the context's Title
 * property.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WebViewExtensions = Taldara.Components.XamarinForms.Extensions.WebViewExtensions;

namespace Taldara.Components.XamarinForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewPage : ContentPage, IInitializableAsync<string>
    {
        ILocaleRetriever _localeRetriever;
        IApplicationResources _appResources;

        protected async Task<string> RunJSAsync(string script)
        {
            return await WebViewExtensions.RunJSAsync(_webView, script);
        }

        public WebViewPage(ILocaleRetriever localeRetriever, IApplicationResources appResources)
        {
            _localeRetriever = localeRetriever ?? throw new ArgumentNullException(nameof(localeRetriever));
            _appResources = appResources ?? throw new ArgumentNullException(nameof(appResources));

            InitializeComponent();
        }

        /// <summary>
        /// Only param[0] is used. A null or empty array throws InvalidOperationException, and an
        /// invalid URI throws from AssertValidURI.
        /// </summary>
        public virtual async Task InitializeAsync(params string[] param)
        {
            if (param == null || param.Length < 1)
                throw new InvalidOperationException("Data is empty.");

            var uri = AssertValidURI(param[0]);

            _webView.Source = GetWebViewSource(uri);

        }

        protected virtual ILocale GetCurrentLocale()
        {
            return _localeRetriever.GetCurrentLocale();
        }

        protected virtual string GetFilepath(Uri uri)
        {
            return _appResources.GetFilepath(uri.AbsolutePath, GetCurrentLocale());
        }

        protected virtual WebViewSource GetWebViewSource(Uri uri)
        {
            if (uri.Scheme.ToLowerInvariant() == "appresource")
            {
                return new UrlWebViewSource
                {
                    Url = GetFilepath(uri)
                };
            }

            return new UrlWebViewSource
            {
                Url = uri.OriginalString
            };

        }

        protected virtual void OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            // An unparsable URL throws out of this event handler rather than cancelling the
            // navigation.
            Uri uri = AssertValidURI(e.Url);

            // Uri.Scheme is lowercase, so these cases match whatever casing the link used; other
            // schemes keep loading inside the web view.
            switch (uri.Scheme)
            {
                case "http":
                case "https":
                    if (uri.IsAbsoluteUri)
                    {
                        e.Cancel = true;
                        Device.OpenUri(uri);
                    }
                    return;
                case "mailto":
                case "tel":
                    e.Cancel = true;
                    Device.OpenUri(uri);
                    return;
            }
        }

        protected virtual async void OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            // The binding set in OnBindingContextChanged supplies the title whenever another
            // object is the context.
            if (this == BindingContext)
                Title = await RunJSAsync("document.title");
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (this != BindingContext)
                SetBinding(TitleProperty, new Binding("Title", BindingMode.OneWay));
        }

        protected virtual Uri AssertValidURI(string text)
        {
            if (String.IsNullOrWhiteSpace(text))
                throw new InvalidOperationException("Empty text is not valid for a URI.");

            // Relative strings such as /page.html fail here, although the RelativeOrAbsolute parse
            // below would accept them.
            if (!Uri.IsWellFormedUriString(text, UriKind.Absolute))
                throw new InvalidOperationException(text + " is not a well formed URI.");

            if (Uri.TryCreate(text, UriKind.RelativeOrAbsolute, out Uri uri))
                return uri;

            throw new Exception("Unable to create URI for " + text);
        }
    }
}
