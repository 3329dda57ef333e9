/*
 * Maps lowercase two-letter language codes to catalog addresses. GetUrl uses the dictionary
 * indexer, so a code outside the three keys throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace IxnoVan.ViewModels
{
    public class UrlDictionary
    {
        static readonly Dictionary<string, string> Urls = new Dictionary<string, string>
        {
            { "de", $"https://bullcatalog.example/ch_de/genetics?rawurl=1&embedded=1&hostname=ixnovan" },
            { "fr", $"https://bullcatalog.example/ch_fr/genetics?rawurl=1&embedded=1&hostname=ixnovan" },
            { "it", $"https://bullcatalog.example/ch_fr/genetics?rawurl=1&embedded=1&hostname=ixnovan" }
        };

        public static string GetUrl(string langName)
        {
            return Urls[langName];
        }
    }
}
