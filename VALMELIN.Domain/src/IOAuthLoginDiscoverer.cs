using System.Threading.Tasks;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Service able to discover user already logged via shared services provided by Taldara.OAuthlient.Xamarin
    /// </summary>
    public interface IOAuthLoginDiscoverer : IOAuthLoginDiscovery
    {
        /// <summary>
        /// Verify if can go on Content or must go to Login Page.
        /// Via OAuthClient.DiscoverTokenValidityAsync() EVO Functions check if EVO Account is connected or OAuth2 Taldara is not.
        /// In This case can be occurs two different scenarios
        /// Scenario 1 : No Local user logged. OAuthClient has already an EVO token valid so registry a new user into database and 
        /// Return a new instance of IOAuthLogin Service with setted this data.
        /// Scenario 2 : EVO Account isn't logged OR return a different value as respect the user already logged on local database.
        /// In this case OAuth User suggested by OAuthClient is not logged automatically because the child app must decide how get this data.
        /// Sample apps ask to user for Valmelin number just if these are not already logged as Agatenumber.
        /// In this case IOAuthDiscover is setted as new 
        /// </summary>
        /// <returns></returns>
        Task<IOAuthLoginDiscoverer> DiscoverAccessTokenValidityAsync();
    }

    /// <summary>
    /// Contains all valid user logged on service o setted as logged into storage at App Initialize
    /// </summary>
    public interface IOAuthLoginDiscovery
    {

        /// <summary>
        /// Define if OAuth2 access_token is valid and instance represent an user already logged
        /// </summary>
        bool IsLoginDiscover { get; set; }
        /// <summary>
        /// Represen AccessToken of discovered user
        /// </summary>
        string AccessToken { get; set; }
    }
}
