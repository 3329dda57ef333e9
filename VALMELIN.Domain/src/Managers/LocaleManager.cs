using System;
using Taldara.Components.Globalization;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// The app speaks the Swiss languages German, French and Italian; the device locale is matched
    /// to one of them.
    /// </summary>
    public class LocaleManager : ILocaleManager
    {
        private readonly ILocaleRetriever _localeRetriever;

        public LocaleManager(ILocaleRetriever localeRetriever)
        {
            _localeRetriever = localeRetriever ?? throw new ArgumentNullException(nameof(localeRetriever));
        }

        public virtual ILocale GetAvailableLocale()
        {
            return _localeRetriever.MatchLanguageCode("CH", "de", "fr", "it");
        }
    }
}
