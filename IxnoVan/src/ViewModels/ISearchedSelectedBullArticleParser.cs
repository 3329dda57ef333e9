/*
 * Parses bull article JSON into a selected bull article in primary and secondary variants; both
 * return nothing and take the target article with the JSON text.
 */
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.ViewModels
{
    public interface ISearchedSelectedBullArticleParser
    {
        void ParsePrimarySelectedBullArticleData(ISelectedBullArticle selectedBullArticle, string bullArticleJson);
        void ParseSecondarySelectedBullArticleData(ISelectedBullArticle selectedBullArticle, string bullArticleJson);        
    }
}
