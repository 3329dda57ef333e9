// Stand-in for the embedded bull catalogue that IxnoVan's bull article search shows in its web view
// (IxnoVan UrlDictionary, /ch_de/genetics and /ch_fr/genetics): one page listing an article of each bull
// of the web service's bull catalogue; a tap on one hands its data as JSON to the app's script bridge
// (jsBridge.invokeAction), with the keys that IxnoVan SearchedSelectedBullArticleParser reads.
using System.Net;
using System.Text.Json.Nodes;

namespace Servers;

public static class BullCatalog
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/{site}/genetics", (string site) => Results.Content(
            $"<html><head><title>Genetics {site}</title></head><body><h1>Genetics</h1><ul>" +
            string.Concat(store.Catalogues["bulls"].AsArray().Select(bull =>
            {
                var (earTag, name, breed) = ((string)bull["BullEarTagNumber"], (string)bull["BullName"], (string)bull["BullBreedCode"]);
                var article = new JsonObject
                {
                    ["bullEartagNumber"] = earTag, ["bullName"] = name, ["bullRaceCode"] = breed,
                    ["articleName"] = $"{name} ({breed})", ["articleId"] = new string(earTag.Where(char.IsDigit).ToArray()),
                };
                return $"<li onclick=\"jsBridge.invokeAction('{WebUtility.HtmlEncode(article.ToJsonString())}')\">{WebUtility.HtmlEncode($"{name} {breed} {earTag}")}</li>";
            })) +
            "</ul></body></html>", "text/html"));
    }
}
