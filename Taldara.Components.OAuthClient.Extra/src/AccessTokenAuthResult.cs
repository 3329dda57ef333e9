/*
 * Turns a library access-token result into a flat result object whose properties can be set. The
 * constructor runs three steps on the same input. One derives credibility and the numeric error
 * code, one copies the error flag and message, and one copies token details when there is a
 * payload. A null input throws ArgumentNullException before any step runs.
 */
using System;

using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;

namespace Taldara.Components.OAuthClient.Extra
{
    public class AccessTokenAuthResult : IAccessTokenAuthResult
    {
        private bool _hasError;
        private string _errorMessage;
        private bool _isCredible;
        private string _token;
        private string _agateNumber;
        private DateTime _validTo;
        private string _issuer;
        private int? _oAuthErrorCode;

        /// <summary>
        /// Each step reads only the input and writes its own fields, so the order of the three
        /// calls does not change the outcome.
        /// </summary>
        public AccessTokenAuthResult(OAuthClientResult<ParsedAccessTokenResponse> oAuthClientResult)
        {
            if (oAuthClientResult == null)
            {
                throw new ArgumentNullException("oAuthClientResult is not initilized.");
            }

            SetCredibility(oAuthClientResult);
            SetErrorInfo(oAuthClientResult);
            SetTokenInfo(oAuthClientResult);
        }
        
        /// <summary>
        /// All properties are virtual and settable, so callers or subclasses can overwrite the
        /// values the constructor set.
        /// </summary>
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

        public virtual bool IsCredible
        {
            get => _isCredible;
            set => _isCredible = value;
        }

        public virtual string Token
        {
            get => _token;
            set => _token = value;
        }
        
        public virtual string AgateNumber
        {
            get => _agateNumber;
            set => _agateNumber = value;
        }

        public virtual DateTime ValidTo
        {
            get => _validTo;
            set => _validTo = value;
        }
        
        public virtual string Issuer
        {
            get => _issuer;
            set => _issuer = value;
        }
        
        public virtual int? OAuthErrorCode
        {
            get => _oAuthErrorCode;
            set => _oAuthErrorCode = value;
        }

        /// <summary>
        /// Credibility starts true and is cleared by either an error flag or any error code.
        /// Example: an input with HasError false but OAuthErrorCode set gives IsCredible false,
        /// HasError false, and the code as an int.
        /// </summary>
        private void SetCredibility(OAuthClientResult<ParsedAccessTokenResponse> result)
        {
            _isCredible = true;
            _oAuthErrorCode = null;

            if (result.HasError)
            {
                _isCredible = false;
            }

            if (result.OAuthErrorCode.HasValue)
            {
                _isCredible = false;
                // The library enum is stored as its integer value.
                _oAuthErrorCode = (int)result.OAuthErrorCode.Value;
            }
        }

        /// <summary>
        /// Without an error, ErrorMessage is an empty string rather than the input's message.
        /// </summary>
        private void SetErrorInfo(OAuthClientResult<ParsedAccessTokenResponse> oAuthClientResult)
        {
            _hasError = false;
            _errorMessage = string.Empty;

            if (!oAuthClientResult.HasError)
            {
                return;
            }

            _hasError = true;
            _errorMessage = oAuthClientResult.ErrorMessage;
        }

        private void SetTokenInfo(OAuthClientResult<ParsedAccessTokenResponse> oAuthClientResult)
        {
            // With no payload, Token, AgateNumber and Issuer stay null and ValidTo stays
            // default(DateTime), whether or not an error was reported.
            if (oAuthClientResult.Result == null)
            {
                return;
            }

            _token = oAuthClientResult.Result.EncodedAccessToken;
            _agateNumber = oAuthClientResult.Result.AgateNumber;
            _validTo = oAuthClientResult.Result.ValidTo;
            _issuer = oAuthClientResult.Result.Issuer;
        }
    }
}
