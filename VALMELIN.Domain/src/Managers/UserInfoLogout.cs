/*
 * Logs the user out through the OAuth service and, on success, blanks the user fields of the
 * IOAuthUserInfo that was passed in.
 */
using Taldara.Components.OAuthClient.Extra.Abs;
using System;
using System.Threading.Tasks;

namespace VALMELIN.Domain.Managers
{
    public class UserInfoLogout : IUserInfoLogout
    {
        private readonly IAuthenticationService _authenticationService;
        public UserInfoLogout(IAuthenticationService authenticationService)
        {
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        public virtual async Task<ILogoutAuthResult> LogoutUserAsync(IOAuthUserInfo oAuthUserInfo)
        {

            // The injected service must also implement ILogOutAuthentication; otherwise the cast
            // yields null and the next call throws.
            var oAuthAuthentication = (_authenticationService as ILogOutAuthentication);

            var logoutAuthResult = await oAuthAuthentication.LogoutAsync();

            // On an error result the user info is left untouched, and the result is still returned
            // for the caller to inspect.
            if (!logoutAuthResult.HasError)
            {
                oAuthUserInfo.AgateNumber = string.Empty;
                oAuthUserInfo.IsLogin = false;
                oAuthUserInfo.Name = string.Empty;
                oAuthUserInfo.ValmelinNumber = null;
            }

            return logoutAuthResult;
        }
    }
}
