using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Using of strategy pattern to select a regarding mechanism for OAuthClient depending on its AndroidMetadata or IOS valmelin-animal-tracing_client plist config file
    /// </summary>
    public interface IStrategyGettingAccessToken
    {
        /// <summary>
        /// Gets the access token using a mechanism with regarding platform, client id and secret
        /// </summary>
        /// <param name="param">Application scope(AndroidMetadata, OSX plist config file), client Id and secret</param>
        /// <returns>Access token</returns>
        Task<string> GetAccessTokenAsync(ConfigSettingRequestParam param);
    }
}
