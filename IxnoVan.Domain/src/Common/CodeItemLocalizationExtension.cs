/*
 * Returns the CodeItem text for the language of Localized.Culture, comparing the culture name in
 * lower case, so "DE-CH" and "de-ch" match alike.
 */
using IxnoVan.Localizations;
using VALMELIN.AnimalTracing.DeformationDataObjects;

namespace IxnoVan.Domain.Common
{
    internal static class CodeItemLocalizationExtension
    {
        internal static string GetLocalizedText(this CodeItem codeItem)
        {
            switch (Localized.Culture.Name.ToLower())
            {
                case "de-ch":
                    return codeItem.Text_de;
                case "fr-ch":
                    return codeItem.Text_fr;
                case "it-ch":
                    return codeItem.Text_it;
                // Any other culture, including a plain "de" or "fr", falls back to the German
                // text.
                default:
                    return codeItem.Text_de;
            }
        }
    }
}
