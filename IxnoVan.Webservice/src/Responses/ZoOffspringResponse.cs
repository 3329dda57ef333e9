/*
 * One calf with its ear tag, name, birth date and father data. DateOfBirth is a non-nullable
 * DateTime read through JsonDateConverter, so a missing key leaves DateTime.MinValue; the rest are
 * strings.
 */
using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class ZoOffspringResponse
    {
        [JsonProperty("calf_eartag_nr")]
        public string EarTagNumber { get; set; }

        [JsonProperty("calf_name")]
        public string Name { get; set; }

        [JsonProperty("calf_date_birth"), JsonConverter(typeof(JsonDateConverter))]
        public DateTime DateOfBirth { get; set; }

        [JsonProperty("calf_breed_code")]
        public string BreedCode { get; set; }

        [JsonProperty("calf_eartag_nr_father")]
        public string EarTagNumberFather { get; set; }

        [JsonProperty("calf_name_father")]
        public string NameOfFather { get; set; }
    }
}
