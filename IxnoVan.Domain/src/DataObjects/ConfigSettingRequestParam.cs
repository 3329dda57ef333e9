/*
 * Request parameters for configuration settings: OAuth access token, AgateNumber, optional
 * ValmelinNumber and a new-token flag.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class ConfigSettingRequestParam : ParamValueObjectBase
    {
        public string OAuthAccessToken { get; set; }
        public string AgateNumber { get; set; }
        public int? ValmelinNumber { get; set; }
        public bool IsNewTokenRequest { get; set; }
    }
}
