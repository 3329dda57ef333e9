/*
 * Holds one cow's identification plus a single additional key/value property for an accompanying
 * document.
 */
namespace IxnoVan.Domain.ValueObjects
{
    public class AccompanyingDocumentCow
    {
        public string Identification { get; set; }

        public string AdditionalPropertyKey { get; set; }

        public string AdditionalPropertyValue { get; set; }
    }
}
