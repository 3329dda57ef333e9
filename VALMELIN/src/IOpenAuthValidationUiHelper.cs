using System;
using System.Threading.Tasks;

namespace VALMELIN
{
    /// <summary>
    /// Checks the sign-in token before a web service call and leads the user back to the login
    /// page when it is no longer valid.
    /// </summary>
    public interface IOpenAuthValidationUiHelper
    {
        bool IsValid { get; set; }

        event EventHandler InvalidFallbackEvent;

        Task<IOpenAuthValidationUiHelper> CheckOAuthAccessTokenValidityAsync();

        Task<IOpenAuthValidationUiHelper> NavigateToLoginAsync();
    }
}
