/*
 * Signs out asynchronously and returns the outcome as an ILogoutAuthResult.
 */
using System.Threading.Tasks;

namespace Taldara.Components.OAuthClient.Extra.Abs
{
    public interface ILogOutAuthentication
    {
        Task<ILogoutAuthResult> LogoutAsync();
    }
}
