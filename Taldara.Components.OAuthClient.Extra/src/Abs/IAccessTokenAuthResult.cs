/*
 * Describes the outcome of an access token request: the token with its validity and issuer, and
 * the error state.
 */
using System;

namespace Taldara.Components.OAuthClient.Extra.Abs
{
    public interface IAccessTokenAuthResult
    {
        bool HasError { get; set; }

        string ErrorMessage { get; set; }

        bool IsCredible { get; set; }

        string Token { get; set; }

        string AgateNumber { get; set; }

        DateTime ValidTo { get; set; }

        string Issuer { get; set; }

        int? OAuthErrorCode { get; set; }
    }
}
