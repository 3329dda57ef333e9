using System;

namespace IxnoVan.Net.ToolKits.Interfaces
{
    /// <summary>
    /// Reads the version and date of the terms from the meta tag of the terms page.
    /// </summary>
    public interface IHtmlTermsMetaDataExtractor
    {
        IExtractedMetaData ExtractMetaData(string htmlText);
    }

    public interface IExtractedMetaData
    {
        string Version { get; }
        DateTime TermsDate { get; }
    }
}
