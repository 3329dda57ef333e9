/*
 * A VALMELIN number with its list of memberships, each an ID, a name and two flags. ValmelinNumber
 * is nullable, so an absent membership_number stays null. The flags are plain bools and default to
 * false.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class ZoMembershipResponse
    {
        [JsonProperty("veredel_id")]
        public int MembershipId { get; set; }

        [JsonProperty("veredel_name")]
        public string MembershipName { get; set; }

        [JsonProperty("is_stock")]
        public bool IsOwnStockInseminator { get; set; }

        [JsonProperty("is_bio")]
        public bool IsBioFarm { get; set; }
    }

    public class ZoMembershipsResponse
    {
        [JsonProperty("membership_number")]
        public int? ValmelinNumber { get; set; }

        [JsonProperty("memberships")]
        public List<ZoMembershipResponse> Memberships { get; set; }
    }
}
