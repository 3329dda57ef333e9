using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of logged in user information.
    /// </summary>
    public interface ICurrentLoginUserInfo
    {
        /// <summary>
        /// Gets the current user.
        /// </summary>
        /// <value>
        /// The current user.
        /// </value>
        UserInfo CurrentUser { get; }

        /// <summary>
        /// Initializes the current service instance.
        /// </summary>
        Task<ICurrentLoginUserInfo> InitializeAsync();

        /// <summary>
        /// Sets the current user object.
        /// </summary>
        /// <param name="userInfo">The user information.</param>
        Task<ICurrentLoginUserInfo> SetCurrentUserAsync(UserInfo userInfo);
    }
}
