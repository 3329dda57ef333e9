/*
 * Flattens a login result into error details, token times, and user identity fields read from the
 * user's claims. All the work happens in the constructor. It stops early at each missing level (no
 * input, no payload, or no claims) and leaves the remaining fields at their defaults.
 */
using System;
using System.Linq;

using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using IdentityModel.OidcClient;

namespace Taldara.Components.OAuthClient.Extra
{
    public class LoginAuthResult : ILoginAuthResult
    {
        private bool _hasError;
        private string _errorMessage;
        private string _agateNumber;
        private string _firstName;
        private string _lastName;
        private DateTime _accessTokenExpiration;
        private DateTime _authenticationTime;
        private int? _oAuthErrorCode;

        public LoginAuthResult(OAuthClientResult<LoginResult> oAuthClientResult)
        {
            // With a null input, HasError is false and every other field stays null or default.
            if (oAuthClientResult == null)
            {
                return;
            }

            _hasError = oAuthClientResult.HasError;
            _errorMessage = oAuthClientResult.ErrorMessage;
            // The library enum is stored as its integer value, or null when no code is set.
            _oAuthErrorCode = oAuthClientResult.OAuthErrorCode.HasValue ? (int?)oAuthClientResult.OAuthErrorCode.Value : null;

            LoginResult result = oAuthClientResult.Result;
            if (result == null)
            {
                return;
            }
            // The token times are copied even when HasError is true, as long as a payload exists.
            _accessTokenExpiration = result.AccessTokenExpiration;
            _authenticationTime = result.AuthenticationTime;

            // Returns when User is null, when its Claims are null, or when Claims is empty; the
            // name fields then stay null.
            if (result.User?.Claims == null || !result.User?.Claims?.Any() == true)
            {
                return;
            }

            // Only three claim types are read and all others are ignored. If a type appears more
            // than once, the last occurrence wins: claims given_name=A then given_name=B give
            // FirstName B.
            foreach (var claim in oAuthClientResult.Result.User.Claims)
            {
                switch (claim.Type)
                {
                    case "loginid":
                        _agateNumber = claim.Value;
                        break;
                    case "given_name":
                        _firstName = claim.Value;
                        break;
                    case "family_name":
                        _lastName = claim.Value;
                        break;
                }
            }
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

        public virtual string AgateNumber
        {
            get => _agateNumber;
            set => _agateNumber = value;
        }

        public virtual string FirstName
        {
            get => _firstName;
            set => _firstName = value;
        }

        public virtual string LastName
        {
            get => _lastName;
            set => _lastName = value;
        }

        public virtual DateTime AccessTokenExpiration
        {
            get => _accessTokenExpiration;
            set => _accessTokenExpiration = value;
        }

        public virtual DateTime AuthenticationTime
        {
            get => _authenticationTime;
            set => _authenticationTime = value;
        }

        public virtual int? OAuthErrorCode
        {
            get => _oAuthErrorCode;
            set => _oAuthErrorCode = value;
        }
    }
}
