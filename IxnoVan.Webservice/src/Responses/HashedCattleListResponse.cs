/*
 * Carries the cattle array together with the MD5 string sent under cow_array_md5; nothing here
 * computes or checks that hash.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Gets the cattle's hash.
    /// </summary>
    public class HashedCattleListResponse
    {
        [JsonProperty(PropertyName = "cow_array_md5")]
        public string CattleLivestockMd5 { get; set; }

        [JsonProperty(PropertyName = "cattle_array")]
        public CattleResponse[] CattleLivestock { get; set; }
    }
}
