using Newtonsoft.Json.Converters;

namespace IxnoVan.Webservice
{
    /// <summary>
    /// Writes and reads the service's dates as the calendar day only (yyyy-MM-dd).
    /// </summary>
    public class JsonDateConverter : IsoDateTimeConverter
    {
        public JsonDateConverter()
        {
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
