/*
 * Obtains an access token asynchronously as an IAccessTokenAuthResult.
 */
using System.Threading.Tasks;

namespace Taldara.Components.OAuthClient.Extra.Abs
{
    public interface IAccessTokenProvider
    {
        Task<IAccessTokenAuthResult> GetAccessTokenAsync();
    }
}
