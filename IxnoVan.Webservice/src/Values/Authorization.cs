/*
 * Holds an access token and an integer ExpiresIn; nothing here checks expiry.
 */
namespace IxnoVan.Webservice.Values
{
    public class Authorization
    {
        public string AccessToken { get; set; }
        public int ExpiresIn { get; set; }
    }
}
