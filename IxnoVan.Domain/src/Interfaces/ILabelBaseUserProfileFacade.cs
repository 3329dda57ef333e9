using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Label membership state for the user.
    /// </summary>
    public interface ILabelBaseUserProfileFacade
    {
        /// <summary>
        /// Fills the token, the key and the flag; the VALMELIN number may be null.
        /// </summary>
        Task InitializeMembershipActivationAsync(string agateNumber, int? valmelinNumber);

        string LabelBaseToken { get; }

        int? LabelBaseProfileKey { get; }

        bool IsMembershipActivated { get; }

        /// <summary>
        /// Step run after initialization.
        /// </summary>
        Task PostInitializeAsync();
    }
}
