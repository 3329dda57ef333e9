/*
 * Web view page that passes the locale retriever and app resources to WebViewPage, but overrides
 * GetCurrentLocale so its locale comes from ILocaleManager.GetAvailableLocale.
 */
namespace VALMELIN.Views
{
    using Taldara.Components.ApplicationDeployment;
    using Taldara.Components.Globalization;
    using Taldara.Components.XamarinForms;
    using VALMELIN.Domain.Managers;

    /// <summary>
    /// Web page viewer that picks the page files in the app's available language.
    /// </summary>
    public class VALMELINWebViewPage : WebViewPage
    {
        private readonly ILocaleManager _localeManager;

        public VALMELINWebViewPage(ILocaleRetriever localeRetriever, ILocaleManager localeManager, IApplicationResources appResources)
            : base(localeRetriever, appResources)
        {
            // The locale manager is required, and null throws when the page is built.
            _localeManager = localeManager ?? throw new System.ArgumentNullException(nameof(localeManager));
        }

        protected override ILocale GetCurrentLocale()
        {
            return _localeManager.GetAvailableLocale();
        }
    }
}
