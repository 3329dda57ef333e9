/*
 * Signs in asynchronously and returns the outcome as an ILoginAuthResult.
 */
using System.Threading.Tasks;

namespace Taldara.Components.OAuthClient.Extra.Abs
{
    public interface ILogOnAuthentication
    {
        Task<ILoginAuthResult> LoginAsync();
    }
}
