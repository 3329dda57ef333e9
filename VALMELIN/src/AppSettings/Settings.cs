using VALMELIN.Domain;
using Xamarin.Essentials;

namespace VALMELIN.AppSettings
{
    /// <summary>
    /// The app's user settings, kept in the device preferences.
    /// </summary>
    public class Settings : ISettings
    {
        public virtual int AnimalListSortType
        {
            get => Preferences.Get("AnimalListSortTypeKey", 0);
            set => Preferences.Set("AnimalListSortTypeKey", value);
        }

        /// <summary>
        /// Production until another environment is chosen.
        /// </summary>
        public virtual ServerEnvironment ServerEnvironment
        {
            get => (ServerEnvironment)Preferences.Get(nameof(ServerEnvironment), (int)ServerEnvironment.Prod);
            set => Preferences.Set(nameof(ServerEnvironment), (int)value);
        }
    }
}
