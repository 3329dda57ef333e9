/*
 * Describes the outcome of a sign-in: the error state, AgateNumber, first and last name, token
 * expiration and authentication time.
 */
using System;

namespace Taldara.Components.OAuthClient.Extra.Abs
{
    public interface ILoginAuthResult
    {
        bool HasError { get; set; }

        string ErrorMessage { get; set; }

        string AgateNumber { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        DateTime AccessTokenExpiration { get; set; }

        DateTime AuthenticationTime { get; set; }

        int? OAuthErrorCode { get; set; }
    }
}
