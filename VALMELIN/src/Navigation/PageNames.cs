/*
 * Central list of navigation keys for the pages. Each key is the prefix plus a short name, so Home
 * becomes "Page-Home". The static constructor passes this class and the prefix to
 * NamesValidation.ValidatePublicStaticReadOnlyStringFields. A new page name should therefore be a
 * public static readonly string built from NamePrefix, like the existing fields.
 */
using Taldara.Components.Utilities;

namespace VALMELIN.Navigation
{
    public static class PageNames
    {
        /// <summary>
        /// All ContentPage's name should be begin with "Page-"
        /// and defined like below:
        /// <code>
        /// public static readonly string LoginPage = NamePrefix + "Login";
        /// </code>
        /// </summary>
        private const string NamePrefix = "Page-";

        /// <summary>
        /// Static field initializers run in textual order before the static constructor body, so
        /// every name already exists when validation runs.
        /// </summary>
        public static readonly string Splash = NamePrefix + "Splash";
        public static readonly string Main = NamePrefix + "Main";
        public static readonly string Home = NamePrefix + "Home";
        public static readonly string UserInfo = NamePrefix + "UserInfo";
        public static readonly string EarTagQuery = NamePrefix + "EarTagQuery";
        public static readonly string AnimalStatus = NamePrefix + "AnimalStatus";
        public static readonly string MenuNavigation = NamePrefix + "MenuNavigation";
        public static readonly string AnimalList = NamePrefix + "AnimalList";
        public static readonly string AnimalDetail = NamePrefix + "AnimalDetail";
        public static readonly string NotificationTypes = NamePrefix + "NotificationTypes";
        public static readonly string ArrivalNotification = NamePrefix + "ArrivalNotification";
        public static readonly string EarTagLossNotification = NamePrefix + "EarTagLossNotification";

        public static readonly string AnimalHistory = NamePrefix + "AnimalHistory";
        public static readonly string AnimalHistoryDetail = NamePrefix + "AnimalHistoryDetail";

        public static readonly string DevTesting = NamePrefix + "DevTesting";
        /// <summary>
        /// The shared page that both the single and the multi selection pickers navigate to.
        /// </summary>
        public static readonly string ListPicker = NamePrefix + "ListPicker";

        public static readonly string LeavingNotification = NamePrefix + "LeavingNotification";
        public static readonly string BirthNotification = NamePrefix + "BirthNotification";

        public static readonly string WebViewer = NamePrefix + "WebViewer";

        public static readonly string Help = NamePrefix + "Help";
        public static readonly string Terms = NamePrefix + "Terms";
        public static readonly string Info = NamePrefix + "Info";

        public static readonly string DeceasedNotification = NamePrefix + "DeceasedNotification";

        public static readonly string DeathBirthNotification = NamePrefix + "DeathBirthNotification";

        /// <summary>
        /// Target of the OAuth fallback in OpenAuthValidationUiHelper.NavigateToLoginAsync.
        /// </summary>
        public static readonly string OAuthUserInfo = NamePrefix + "OAuthUserInfo";

        public static readonly string YardSlaughterNotification = NamePrefix + "YardSlaughterNotification";

    

        public static readonly string CattleBatchArrivalNotification = NamePrefix + "CattleBatchArrivalNotification";

        /// <summary>
        /// Runs once, before the first access to any field. If validation throws, every later
        /// access to the class throws TypeInitializationException.
        /// </summary>
        static PageNames()
        {
            NamesValidation.ValidatePublicStaticReadOnlyStringFields(typeof(PageNames), NamePrefix);
        }
    }
}
