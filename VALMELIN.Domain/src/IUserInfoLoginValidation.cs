using System.Threading.Tasks;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Validation Interface
    /// </summary>
    public interface IUserInfoLoginValidation
    {
        /// <summary>
        /// Confirms the user login.
        /// </summary>
        Task<IConfirmedUserInfo> ConfirmUserLoginAsync(IOAuthUserInfo oAuthUserInfo);
    }
}
