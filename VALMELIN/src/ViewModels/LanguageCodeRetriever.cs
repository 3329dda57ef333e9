/*
 * Returns the lowercased two-letter ISO language name of the culture of the locale that the locale
 * manager reports as available.
 */
using VALMELIN.Domain.Managers;

namespace VALMELIN.ViewModels
{
    public class LanguageCodeRetriever : ILanguageCodeRetriever
    {
        private readonly ILocaleManager _localeManager;

        public LanguageCodeRetriever(ILocaleManager localeManager)
        {
            _localeManager = localeManager;
        }

        /// <summary>
        /// For example, a culture "de-CH" yields "de".
        /// </summary>
        public string GetLanguageCodeOrDefault() => _localeManager.GetAvailableLocale().Culture.TwoLetterISOLanguageName.ToLower();
    }
}
