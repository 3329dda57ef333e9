/*
 * Holds a single Document string, bound by property name without JsonProperty.
 */
namespace IxnoVan.Webservice.Responses
{
    public class DocumentResponse
    {
        public string Document { get; set; }
    }
}
