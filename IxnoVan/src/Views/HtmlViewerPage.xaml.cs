/*
 * Shows a web page in the locale chosen by the locale manager, and titles it with the localized
 * help menu text when its URL mentions help. InitializeAsync reads the URL and stores that title.
 * OnNavigated applies it after each navigation, so InitializeAsync must run first.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VALMELIN.Domain.Managers;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.Globalization;
using DrateRio.Enumerations;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HtmlViewerPage : Taldara.Components.XamarinForms.WebViewPage
    {
        readonly ILocaleManager _localeManager;
        /// <summary>
        /// Left empty unless the URL mentions help, so OnNavigated then keeps the existing title.
        /// </summary>
        string _helpTitle;

        public HtmlViewerPage(
            ILocaleRetriever localeRetriever,
            ILocaleManager localeManager,
            IApplicationResources appResources)
            : base(localeRetriever, appResources)
        {
            InitializeComponent();
            _localeManager = localeManager;
        }

        protected override ILocale GetCurrentLocale() =>
            _localeManager.GetAvailableLocale();

        public override async Task InitializeAsync(params string[] param)
        {
            await base.InitializeAsync(param);

            // Only the first parameter is read, as the URL. For example, "Docs/HELP.html"
            // lowercases to contain "help", so it gets the help title.
            var url = param[0];
            if (url.IsValidString() == false)
                return;

            _helpTitle = string.Empty;
            if (url.ToLower().Contains("help"))
            {
                _helpTitle = Localizations.Localized.menuHelp;
            }
        }

        protected override void OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            // The title is set before the base handler runs.
            if (_helpTitle.IsValidString())
            {
                Title = _helpTitle;
            }

            base.OnNavigated(sender, e);
        }
    }
}
