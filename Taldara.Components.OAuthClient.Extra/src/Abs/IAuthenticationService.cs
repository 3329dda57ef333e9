using System.Threading.Tasks;

namespace Taldara.Components.OAuthClient.Extra.Abs
{
    /// <summary>
    /// The sign-in service of the apps; login and logout are reached by casting to
    /// ILogOnAuthentication and ILogOutAuthentication.
    /// </summary>
    public interface IAuthenticationService
    {
        Task<IAccessTokenAuthResult> GetAccessTokenAsync();
    }
}
