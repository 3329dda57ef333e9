/*
 * Builds a ConfirmedUserInfo from the authentication service's current access token.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.OAuthClient.Extra.Abs;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Confirms a sign-in by asking the authentication service for a valid access token.
    /// </summary>
    public class UserInfoLoginValidation : IUserInfoLoginValidation
    {
        private readonly IAuthenticationService _authenticationService;

        public UserInfoLoginValidation(IAuthenticationService authenticationService)
        {
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        public virtual async Task<IConfirmedUserInfo> ConfirmUserLoginAsync(IOAuthUserInfo oAuthUserInfo)
        {
            var accessToken = await _authenticationService.GetAccessTokenAsync();

            // IsCredibleLogin needs both no error and a credible token. AgateNumber and Token are
            // copied either way, so check IsCredibleLogin before relying on them.
            return new ConfirmedUserInfo
            {
                AgateNumber = accessToken.AgateNumber,
                IsCredibleLogin = !accessToken.HasError && accessToken.IsCredible,
                Token = accessToken.Token
            };
        }
    }
}
