using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Gives an access token for an OAuth token and an optional VALMELIN number.
    /// </summary>
    public interface IAccessTokenProvider
    {
        string Token { get; }
        int ExpireIn { get; }
        Task<IAccessTokenProvider> ProvideAsync(string oAuthToken, int? valmelinNumber);
    }
}
