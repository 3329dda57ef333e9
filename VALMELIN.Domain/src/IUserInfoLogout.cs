using Taldara.Components.OAuthClient.Extra.Abs;
using System.Threading.Tasks;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Logout interface
    /// </summary>
    public interface IUserInfoLogout
    {
        /// <summary>
        /// Logout user.
        /// </summary>
        Task<ILogoutAuthResult> LogoutUserAsync(IOAuthUserInfo oAuthUserInfo);
    }
}
