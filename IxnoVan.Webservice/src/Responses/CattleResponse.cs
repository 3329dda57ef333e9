/*
 * Deserialization target for one cow, with each property bound to its JSON key by JsonProperty.
 * Most fields are nullable, so absent or null keys leave null. CattleTypeOfUse and
 * CattleHistoryState are plain ints: a missing key leaves 0, and a JSON null makes Json.NET throw.
 * The DateTime? fields have no converter and use the serializer's default date parsing.
 * TransponderCode and BreedCode are virtual, so subclasses may override them.
 */
using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a cow.
    /// </summary>
    public class CattleResponse
    {
        [JsonProperty("cow_eartag_number")]
        public string EarTagNumber { get; set; }        

        [JsonProperty("cow_name")]
        public string Name { get; set; }        

        [JsonProperty("cow_gender")]
        public int? Gender { get; set; }

        /// <summary>
        /// Usually in miliseconds.
        /// </summary>
        [JsonProperty("cow_birth_date")]
        public DateTime? BirthDate { get; set; }

        [JsonProperty("cow_breed_code")]
        public int? Race { get; set; }

        [JsonProperty("cow_breed_code_color")]
        public int? RaceColor { get; set; }

        /// <summary>
        /// Usually in miliseconds.
        /// </summary>
        [JsonProperty("cow_arrival_date")]
        public DateTime? ArrivalDate { get; set; }

        /// <summary>
        /// Usually in miliseconds.
        /// </summary>
        [JsonProperty("cow_leaving_date")]
        public DateTime? LeavingDate { get; set; }

        /// <summary>
        /// Bound from cow_h_living_type as a nullable int code.
        /// </summary>
        [JsonProperty("cow_h_living_type")]
        public int? PendulumHusbandry { get; set; }

        [JsonProperty("bvd_state")]
        public string BvdState { get; set; }

        [JsonProperty("bt_state")]
        public string BtState { get; set; }

        /// <summary>
        /// Because it is a plain int, a 0 here cannot be told apart from a missing cow_usage_code.
        /// </summary>
        [JsonProperty("cow_usage_code")]
        public int CattleTypeOfUse { get; set; }

        /// <summary>
        /// Usually in miliseconds.
        /// </summary>
        [JsonProperty("cow_usage_change_since")]
        public DateTime? TypeOfUseDate { get; set; }

        /// <summary>
        /// Usually in miliseconds.
        /// </summary>
        [JsonProperty("cow_date_first_calving")]
        public DateTime? FirstCalvingDate { get; set; }

        [JsonProperty("cow_status_code")]
        public int CattleHistoryState { get; set; }

        /// <summary>
        /// NOT AVAILABLE WITH V1.4
        /// </summary>
        [JsonProperty("cow_transponder_code")]
        public virtual int? TransponderCode { get; set; }

        /// <summary>
        /// Usually in miliseconds.
        /// </summary>
        [JsonProperty("cow_date_last_calving")]
        public DateTime? LastCalvingDate { get; set; }

        [JsonProperty("cow_status_ctf")]
        public int? BreedingStatus { get; set; }

        /// <summary>
        /// A string code, whereas cow_breed_code fills the nullable int Race; the two keys are
        /// separate.
        /// </summary>
        [JsonProperty("cow_breed_code_cow")]
        public virtual string BreedCode
        {
            get;
            set;
        }
    }
}
