/*
 * Shows an about page in a web view and routes taps on its links to device services. The
 * constructor resolves its services from the container, builds a version and build label, and
 * renders a localized About.html template with the application name and that label; the HTML is
 * rebuilt again each time the page appears. Mail and phone links go to the email composer and
 * dialer, web links open through the system launcher, and other schemes load in the view as usual.
 */
using IxnoVan.Domain.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Autofac;
using Taldara.Components.ApplicationDeployment;
using IxnoVan.Localizations;
using VALMELIN.Domain.Managers;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using System.Collections.Generic;

namespace IxnoVan.Views
{
    [ExcludeFromCodeCoverage]
    public partial class InformationPage
    {
        private readonly string _versionNumberString;
        private readonly string _buildNumberString;

        private readonly IApplicationResources _appResources;
        private readonly ILocaleManager _localeManager;
        private readonly IPhoneDialer _phoneDialer;
        private readonly IEmail _email;
        private readonly ILauncher _launcher;
        private readonly IMainThread _mainThread;

        public InformationPage(IComponentContext componentContext)
        {
            InitializeComponent();

            _appResources = componentContext.Resolve<IApplicationResources>();
            _localeManager = componentContext.Resolve<ILocaleManager>();
            _phoneDialer = componentContext.Resolve<IPhoneDialer>();
            _email = componentContext.Resolve<IEmail>();
            _launcher = componentContext.Resolve<ILauncher>();
            _mainThread = componentContext.Resolve<IMainThread>();

            // A null result from either service becomes an empty string, so the label always has
            // text to insert.
            _versionNumberString = componentContext.Resolve<IVersionNumber>()?.GetVersionNumber() ?? string.Empty;
            _buildNumberString = componentContext.Resolve<IApplicationDetails>()?.GetBuildNumber() ?? string.Empty;

            if (Version.TryParse(_buildNumberString, out Version version) && version != null)
                _buildNumberString = version.Build.ToString();

            GetInfo();
        }

        private void GetInfo()
        {
            // The template receives the name as {0} and the label as {1}, e.g. " 2.3 (417)", so
            // any literal braces in the HTML must be doubled for string.Format.
            var aboutText = string.Format(_appResources.ReadFileAsText("About.html", _localeManager.GetAvailableLocale()),
                Localized.applicationName, " " + _versionNumberString + " (" + _buildNumberString + ")");
            InfoWebView.Source = new HtmlWebViewSource() { Html = aboutText };
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            GetInfo();
        }
        private void InfoWebView_OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            var url = e.Url;
            var scheme = url.Split(':')[ 0 ];
            var subject = url.Split(':')[ 1 ];
            switch (scheme.ToLower())
            {
                case "mailto":
                    // The composer is started on the main thread without waiting for it, and
                    // cancelling stops the web view from loading the mailto link itself.
                    _ = _mainThread.InvokeOnMainThreadAsync(async () => await _email.ComposeAsync(new EmailMessage { To = new List<string> { subject } }));
                    e.Cancel = true;
                    return;
                case "tel":
                    {
                        _phoneDialer.Open(subject);
                        e.Cancel = true;
                        return;
                    }
                case "http":
                case "https":
                    break;
                default:
                    // Any other scheme is not cancelled, so the web view handles the navigation
                    // itself.
                    return;
            }

            // Starts the launcher call on the main thread without waiting for it, and cancels the
            // in-view navigation.
            _ = _mainThread.InvokeOnMainThreadAsync(async () => await _launcher.TryOpenAsync(url));
            e.Cancel = true;
        }

    }
}
