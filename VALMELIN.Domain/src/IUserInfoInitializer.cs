using System.Threading.Tasks;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Initializazion interface
    /// </summary>
    public interface IUserInfoInitializer
    {
        /// <summary>
        /// Initialize or the user.
        /// </summary>
        Task InitializeAsync(IOAuthUserInfo oAuthUserInfo);
    }
}
