/*
 * Holds an access token string and an integer expiry value.
 */
namespace VALMELIN.AnimalTracing
{
    public class AuthorizationResponse
    {
        public string AccessToken { get; set; }

        public int ExpiresIn { get; set; }
    }

}
