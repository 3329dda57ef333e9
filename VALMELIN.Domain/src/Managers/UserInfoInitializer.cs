using System;
using System.Threading.Tasks;
using Taldara.Components.OAuthClient.Extra.Abs;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Marks the user info as signed in when the authentication service still holds a valid
    /// access token.
    /// </summary>
    public class UserInfoInitializer : IUserInfoInitializer
    {
        private readonly IAuthenticationService _authenticationService;

        public UserInfoInitializer(IAuthenticationService authenticationService)
        {
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        public virtual async Task InitializeAsync(IOAuthUserInfo oAuthUserInfo)
        {
            var accessToken = await _authenticationService.GetAccessTokenAsync();

            oAuthUserInfo.IsLogin = !accessToken.HasError && accessToken.IsCredible;
            oAuthUserInfo.AgateNumber = accessToken.AgateNumber;
        }
    }
}
