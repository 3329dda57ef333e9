/*
 * Outcome of a SAML request: the error flag and message, the user's names and AgateNumber, a
 * credibility flag and the raw assertion.
 */
namespace Taldara.Components.OAuthClient.Extra.Abs
{
    public interface ISamlResult
    {
        bool HasError { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        string AgateNumber { get; set; }

        bool IsCredible { get; set; }

        string SamlAssertion { get; set; }

        string ErrorMessage { get; set; }
    }
}
