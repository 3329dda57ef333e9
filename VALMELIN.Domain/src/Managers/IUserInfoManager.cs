using Taldara.Components.OAuthClient.Extra.Abs;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of user daa manager
    /// </summary>
    public interface IUserInfoManager : IUserInfoLogin, IUserInfoLogout, IUserInfoInitializer, IUserInfoLoginValidation, IWorkFocusListProvider, IServerEnvironmentSetter, IServerEnvironmentSetting
    {
        /// <summary>
        /// Gets the current user.
        /// </summary>
        /// <value>
        /// The current user object.
        /// </value>
        UserInfo CurrentUser { get; }
    }
}
