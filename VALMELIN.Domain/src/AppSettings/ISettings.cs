using VALMELIN.Domain;

namespace VALMELIN.AppSettings
{
    /// <summary>
    /// The app's persisted user settings.
    /// </summary>
    public interface ISettings
    {
        /// <summary>
        /// Sort order of the animal list, stored as its int value.
        /// </summary>
        int AnimalListSortType { get; set; }

        ServerEnvironment ServerEnvironment { get; set; }
    }
}
