using Taldara.Components.OAuthClient.Extra.Abs;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Interface User Info returned from OAuth call
    /// </summary>
    public interface IOAuthUserInfo
    {
        /// <summary>
        /// Gets the AgateNumber
        /// </summary>
        string AgateNumber { get; set; }

        /// <summary>
        /// Gets the login valid flag.
        /// </summary>
        bool IsLogin { get; set; }

        /// <summary>
        /// Gets the name shown in the sign in.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets the VALMELIN number.
        /// </summary>
        int? ValmelinNumber { get; set; }
    }
}
