using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents the estrus history of a single cow.
    /// </summary>
    public class EstrusHistoryContractV2
    {
        /// <summary>
        /// No JSON names here, so this V2 shape binds by property name, unlike the snake-case
        /// EstrusHistoryResponse.
        /// </summary>
        public string EarTagNumber { get; set; }

        public string AnimalName { get; set; }

        public DateTime? LastCalvingDate { get; set; }

        public NotificationEventDetailsResponseV2[] Events { get; set; }

    }

    /// <summary>
    /// Represents the estrus history of a single cow.
    /// </summary>
    public class EstrusHistoryResponse
    {
        [JsonProperty("aT_EARTAG_NR")]
        public string EartagNumber { get; set; }

        [JsonProperty("aT_NAME")]
        public string AnimalName { get; set; }

        [JsonProperty("aT_DATE_LAST_CALVING")]
        public DateTime? LastCalvingDate { get; set; }

        /// <summary>
        /// The aT_EVENT payload is handed to EventsConverter instead of being bound as a plain
        /// array.
        /// </summary>
        [JsonProperty("aT_EVENT"), JsonConverter(typeof(EventsConverter))]
        public IEnumerable<NotificationEventDetailResponse> Events { get; set; }
    }
}
