using System;
using System.Threading.Tasks;
using Taldara.Components.OAuthClient.Extra.Abs;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Signs the user in through the OAuth authentication service and fills the user info from the
    /// sign-in result.
    /// </summary>
    public class UserInfoLogin : IUserInfoLogin
    {
        private readonly IAuthenticationService _authenticationService;

        public UserInfoLogin(IAuthenticationService authenticationService)
        {
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        /// <summary>
        /// As for logout, the service must also implement ILogOnAuthentication. On error the user
        /// info is left untouched.
        /// </summary>
        public virtual async Task<ILoginAuthResult> LoginUserAsync(IOAuthUserInfo oAuthUserInfo)
        {
            var loginAuthResult = await (_authenticationService as ILogOnAuthentication).LoginAsync();

            if (!loginAuthResult.HasError)
            {
                oAuthUserInfo.AgateNumber = loginAuthResult.AgateNumber;
                oAuthUserInfo.Name = $"{loginAuthResult.FirstName} {loginAuthResult.LastName}".Trim();
                oAuthUserInfo.IsLogin = true;
            }

            return loginAuthResult;
        }
    }
}
