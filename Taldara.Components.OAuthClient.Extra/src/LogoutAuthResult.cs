/*
 * Copies the error flag, message and numeric error code from a logout result wrapper; the wrapped
 * boolean payload is not kept.
 */
using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;

namespace Taldara.Components.OAuthClient.Extra
{
    public class LogoutAuthResult : ILogoutAuthResult
    {
        private bool _hasError;
        private string _errorMessage;
        private int? _oAuthErrorCode;
        
        public LogoutAuthResult(OAuthClientResult<bool> oAuthClientResult)
        {
            // With a null input, HasError stays false and ErrorMessage and OAuthErrorCode stay
            // null.
            if (oAuthClientResult == null)
            {
                return;
            }

            _hasError = oAuthClientResult.HasError;
            _errorMessage = oAuthClientResult.ErrorMessage;
            // The enum code is stored as its integer value, or null when no code is set.
            _oAuthErrorCode = oAuthClientResult.OAuthErrorCode.HasValue ? (int?)oAuthClientResult.OAuthErrorCode.Value : null;
        }
        
        public virtual bool HasError
        {
            get => _hasError;
            set => _hasError = value;
        }

        public virtual string ErrorMessage
        {
            get => _errorMessage;
            set => _errorMessage = value;
        }
        
        public int? OAuthErrorCode
        {
            get => _oAuthErrorCode;
            set => _oAuthErrorCode = value;
        }
    }
}
