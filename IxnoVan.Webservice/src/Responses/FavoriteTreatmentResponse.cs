using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a favorite treatment. Contains the favorite ID, the display name, as well as a list of all medicine names that
    /// are registered within this favorite.
    /// </summary>
    public class FavoriteTreatmentResponse
    {
        /// <summary>
        /// Gets the ID, that is needed in order to register the favorite on the cow directly.
        /// </summary>
        [JsonProperty("medFavorId")]
        public long FavoriteId { get; set; }

        /// <summary>
        /// Gets the name of the favorite. This is the display name that is named by the user.
        /// </summary>
        [JsonProperty("medFavorName")]
        public string FavoriteName { get; set; }

        /// <summary>
        /// Contains strings, that represent the medicine names registered inside the <see cref="FavoriteTreatmentResponse"/>.
        /// </summary>
        [JsonProperty("medFavorValues")]
        public string[] MedicineNames { get; set; }
    }
}
