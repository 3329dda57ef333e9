/*
 * Deserializes a flat set of integer settings, each from a short lowercase key. Every property is
 * a non-nullable int, so a missing key reads as 0 and a null value makes Json.NET throw.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents the master data used for the calculation of the action calendar.
    /// </summary>
    public class EstrusMasterDataResponse
    {
        [JsonProperty("estrus2estrus")]
        public int Estrus2Estrus { get; set; }

        [JsonProperty("calv2estrus")]
        public int Calving2Estrus { get; set; }

        [JsonProperty("birth2firstestrus")]
        public int Birth2FirstEstrus { get; set; }

        [JsonProperty("insem2estcontrol")]
        public int Insemination2PregnancyControl { get; set; }

        [JsonProperty("insem2instakeoff")]
        public int Insemination2DryingOff { get; set; }

        [JsonProperty("insem2estcalv")]
        public int Insemination2EstimatedCalving { get; set; }

        [JsonProperty("minwaittime")]
        public int MinimumWaitingTime { get; set; }

        /// <summary>
        /// Renaming this property leaves the binding intact, because JsonProperty fixes the key
        /// oldrel.
        /// </summary>
        [JsonProperty("oldrel")]
        public int PastEventsInActionsCalender { get; set; }

        /// <summary>
        /// The four calc keys from here down each bind to one of the Alarm properties.
        /// </summary>
        [JsonProperty("calcnextheat")]
        public int AlarmCalculatedNextEstrus { get; set; }

        [JsonProperty("calcnexteststatus")]
        public int AlarmCalculatedPregnancyControl { get; set; }

        [JsonProperty("calcnextinstaketoff")]
        public int AlarmCalculatedDryOff { get; set; }

        [JsonProperty("calcnextcalv")]
        public int AlarmCalculatedEstimatedCalving { get; set; }
    }

}
