/*
 * Supplies an ILanguageCodeRetriever, returning a retriever set earlier when there is one and a
 * new LanguageCodeRetriever otherwise.
 */
using VALMELIN.Domain.Managers;

namespace VALMELIN.ViewModels
{
    internal static class LocaleLanguageCodeFactory
    {
        private static ILanguageCodeRetriever _languageCodeRetriever;

        /// <summary>
        /// The default retriever is created anew on each call and is never stored.
        /// </summary>
        internal static ILanguageCodeRetriever CreateLanguageCodeRetriever(ILocaleManager localeManager) => _languageCodeRetriever ?? new LanguageCodeRetriever(localeManager);

        /// <summary>
        /// Passing null restores the default behaviour.
        /// </summary>
        internal static void SetLanguageCodeRetriever(ILanguageCodeRetriever languageCodeRetriever) => _languageCodeRetriever = languageCodeRetriever;
    }
}
