using Newtonsoft.Json;

namespace IxnoVan.Webservice.Requests
{
    /// <summary>
    /// Represents a treatment from a saved favorite, that is used with <see cref="ZoWebservice.RegisterTreatmentFromFavoriteAsync"/>.
    /// </summary>
    public class TreatmentFromFavoriteRequest
    {
        /// <summary>
        /// Gets or sets the date of the treatment.
        /// </summary>
        [JsonProperty("dateOfTreatment", Required = Required.Always)]
        public string DateOfTreatment { get; set; }

        /// <summary>
        /// Gets or sets the favorite's ID.
        /// </summary>
        [JsonProperty("medFavorId", Required = Required.Always)]
        public long FavoriteId { get; set; }

        /// <summary>
        /// Gets or sets the remarks that should be logged with the treatment.
        /// </summary>
        [JsonProperty("remarks", Required = Required.Default)]
        public string Remarks { get; set; }
    }
}
