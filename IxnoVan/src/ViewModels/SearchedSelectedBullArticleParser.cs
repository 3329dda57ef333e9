/*
 * Copies five fields from a bull article JSON object onto an ISelectedBullArticle, into either its
 * plain or its Secondary properties. Both methods read the same keys and differ only in the target
 * properties, so SearchBullArticleViewModel picks the method by SearchBullArticleOrder.
 */
using System.Diagnostics.CodeAnalysis;
using System.Json;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.ViewModels
{
    [ExcludeFromCodeCoverage]
    public class SearchedSelectedBullArticleParser : ISearchedSelectedBullArticleParser
    {
        public virtual void ParsePrimarySelectedBullArticleData(ISelectedBullArticle selectedBullArticle,
                                                                string bullArticleJson)
        {
            // Parses the string once and reads each field from the top-level value by its JSON
            // key, cast to string.
            var jcontent = JsonValue.Parse(bullArticleJson);
            selectedBullArticle.BullEartagNumber = (string)jcontent["bullEartagNumber"];
            selectedBullArticle.BullName = (string)jcontent["bullName"];
            selectedBullArticle.BullRaceCode = (string)jcontent["bullRaceCode"];
            selectedBullArticle.BullArticleName = (string)jcontent["articleName"];
            selectedBullArticle.BullArticleId = (string)jcontent["articleId"];
        }

        public virtual void ParseSecondarySelectedBullArticleData(ISelectedBullArticle selectedBullArticle,
                                                                  string bullArticleJson)
        {
            var jcontent = JsonValue.Parse(bullArticleJson);
            selectedBullArticle.SecondaryBullEartagNumber = (string)jcontent["bullEartagNumber"];
            selectedBullArticle.SecondaryBullName = (string)jcontent["bullName"];
            selectedBullArticle.SecondaryBullRaceCode = (string)jcontent["bullRaceCode"];
            selectedBullArticle.SecondaryBullArticleName = (string)jcontent["articleName"];
            selectedBullArticle.SecondaryBullArticleId = (string)jcontent["articleId"];
        }
    }
}
