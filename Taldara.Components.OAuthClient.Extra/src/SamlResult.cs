/*
 * Flattens an OAuth client result carrying a parsed SAML response into a mutable ISamlResult: the
 * constructor copies the error flag, a credibility flag and either the identity fields or the
 * error message into backing fields, and each property afterwards just reads or overwrites its
 * field without checks.
 */
using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken;

namespace Taldara.Components.OAuthClient.Extra
{
    public class SamlResult:ISamlResult
    {
        private bool _hasError;
        private string _firstName;
        private string _lastName;
        private string _agateNumber;
        private bool _isCredible;
        private string _samlAssertion;
        private string _errorMessage;

        public SamlResult(OAuthClientResult<ParsedSamlResponse> oAuthClientResult)
        {
            // A null result leaves every field at its default, so HasError and IsCredible are both
            // false and all strings are null.
            if (oAuthClientResult == null)
                return;

            _hasError = oAuthClientResult.HasError;
            // True unless the call failed with an OAuth error code; for example HasError true with
            // a null OAuthErrorCode still gives true, while HasError true with a code gives false.
            _isCredible = !oAuthClientResult.HasError || !oAuthClientResult.OAuthErrorCode.HasValue;
            // A successful result whose Result is null takes the else branch, so the identity
            // fields stay null and ErrorMessage is copied instead.
            if (!oAuthClientResult.HasError && oAuthClientResult.Result != null)
            {
                _samlAssertion = oAuthClientResult.Result.SamlAssertion;
                // LastName is filled from the response's Name field.
                _lastName = oAuthClientResult.Result.Name;
                _firstName = oAuthClientResult.Result.FirstName;
                _agateNumber = oAuthClientResult.Result.AgateNumber;
            }
            else
            {
                _errorMessage = oAuthClientResult.ErrorMessage;
            }
        }

        public virtual bool HasError
        {
            get
            {
                return _hasError;
            }
            set
            {
                _hasError = value;
            }
        }

        public virtual string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                _firstName = value;
            }
        }

        public virtual string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                _lastName = value;
            }
        }

        public virtual string AgateNumber
        {
            get
            {
                return _agateNumber;
            }
            set
            {
                _agateNumber = value;
            }
        }

        /// <summary>
        /// Settable on its own, so after construction it need not stay consistent with HasError.
        /// </summary>
        public virtual bool IsCredible
        {
            get
            {
                return _isCredible;
            }
            set
            {
                _isCredible = value;
            }
        }

        public virtual string SamlAssertion
        {
            get
            {
                return _samlAssertion;
            }

            set
            {
                _samlAssertion = value;
            }
        }

        public virtual string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }
        }
    }
}
