/*
 * Parses an HTML string, picks one meta element that carries a terms version attribute, and turns
 * its version and date attributes into an ExtractedMetaData. The node is found once, and both
 * readers take their values from it.
 */
using System;
using System.Linq;
using HtmlAgilityPack;
using IxnoVan.Localizations;
using IxnoVan.Net.ToolKits.Interfaces;

namespace IxnoVan.Net.ToolKits.Application.HtmlParser
{
    public class HtmlTermsMetaDataExtractor : IHtmlTermsMetaDataExtractor
    {
        /// <summary>
        /// Returns null when the page has no terms meta tag.
        /// </summary>
        public virtual IExtractedMetaData ExtractMetaData(string htmlText)
        {
            var meta = GetMetaData(htmlText);
            // A page without the version attribute yields null rather than a partly filled object,
            // so callers must check before use.
            return meta == null ? null : new ExtractedMetaData
            {
                Version = GetMetaVersion(meta),
                TermsDate = GetMetaDate(meta)
            };
        }

        private static HtmlNode GetMetaData(string text)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(text);

            // The first meta element in document order that carries the terms version attribute is read.
            var metaCollection = doc.DocumentNode.Descendants("meta");
            return metaCollection.FirstOrDefault(m => m.Attributes["data-termsversion"] != null);
        }

        private static string GetMetaVersion(HtmlNode meta)
        {
            // Never null here, because GetMetaData only returns nodes that carry this attribute.
            return meta.Attributes["data-termsversion"].Value;
        }

        private static DateTime GetMetaDate(HtmlNode meta)
        {
            // The value must be a four-digit year, a two-digit month and a two-digit day, joined
            // by hyphens; any other shape makes ParseExact throw a FormatException.
            return DateTime.ParseExact(meta.Attributes["data-termsdate"].Value, "yyyy-MM-dd", Localized.Culture.DateTimeFormat);
        }
    }

    public class ExtractedMetaData : IExtractedMetaData
    {
        public string Version { get; set; }
        public DateTime TermsDate { get; set; }
    }
}
