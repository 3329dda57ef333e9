using Taldara.Components.OAuthClient.Extra.Abs;
using System.Threading.Tasks;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Login interface
    /// </summary>
    public interface IUserInfoLogin
    {
        /// <summary>
        /// Login user and try to get user name.
        /// </summary>
        /// <param name="oAuthUserInfo">The o auth user information view model.</param>
        Task<ILoginAuthResult> LoginUserAsync(IOAuthUserInfo oAuthUserInfo);
    }
}
