/*
 * Result of a logout: the error flag, its message and an optional OAuth error code.
 */
namespace Taldara.Components.OAuthClient.Extra.Abs
{
    public interface ILogoutAuthResult
    {
        bool HasError { get; set; }

        string ErrorMessage { get; set; }

        int? OAuthErrorCode { get; set; }
    }
}
