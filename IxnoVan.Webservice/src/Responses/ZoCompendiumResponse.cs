using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents the compendium of a specific user's membership ID.
    /// </summary>
    public class ZoCompendiumResponse
    {
        /// <summary>
        /// A date kept as the list's version, so the stored compendium can be compared by date.
        /// </summary>
        [JsonProperty("meds_list_version")]
        public DateTime LastModification { get; set; }

        [JsonProperty("meds_list")]
        public ZoMedicineResponse[] Compendium { get; set; }
    }
}
