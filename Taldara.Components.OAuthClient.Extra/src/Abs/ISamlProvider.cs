/*
 * Supplies the user's SAML result asynchronously, as an ISamlResult.
 */
using System.Threading.Tasks;

namespace Taldara.Components.OAuthClient.Extra.Abs
{
    public interface ISamlProvider
    {
        Task<ISamlResult> GetSamlAsync();
    }
}
