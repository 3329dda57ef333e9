/*
 * Defines navigation keys for pages and dialogs as string constants, each built by putting a
 * shared tag in front of a short key, so Home becomes "Page-Home". Because they are constants, the
 * compiler folds each concatenation into one literal and copies that literal into every piece of
 * code that reads it. A changed value therefore only reaches other assemblies once they are
 * rebuilt. A static constructor hands this type and the tag to a shared validator, so the naming
 * rule from the summary is checked in code as well as stated.
 */
using Taldara.Components.Utilities;

namespace IxnoVan.Modularity
{
    /// <summary>
    /// Filter page display strings should be prefixed with display tag 'Page-'. This tag is used for Navigation purposes and should
    /// not be visible to the user.
    /// </summary>
    public static class PageNames
    {
        /// <summary>
        /// Private, yet its text is part of every public value below; changing it renames all keys
        /// at once, and the validator is handed the same constant, so the check and the values stay
        /// in step.
        /// </summary>
        private  const string NamePrefix = "Page-";

        /// <summary>
        /// Each value is the prefix plus a key, so this one is "Page-AnimalDetail"; in most entries
        /// the key repeats the field name exactly.
        /// </summary>
        public const string AnimalDetail = NamePrefix + "AnimalDetail";
        public const string AnimalHistory = NamePrefix + "AnimalHistory";
        public const string AnimalHistoryDetail = NamePrefix + "AnimalHistoryDetail"; 
        public const string AnimalList = NamePrefix + "AnimalList";
        public const string AnimalStatus = NamePrefix + "AnimalStatus";
        public const string ArrivalNotification = NamePrefix + "ArrivalNotification";
        public const string BirthNotification = NamePrefix + "BirthNotification";
        public const string ActionCalendarList = NamePrefix + "ActionCalendarList";
        public const string DevTesting = NamePrefix + "DevTesting";
        public const string DryOffRegistration = NamePrefix + "DryOffRegistration";
        public const string EarTagLossNotification = NamePrefix + "EarTagLossNotification";
        public const string EarTagQuery = NamePrefix + "EarTagQuery"; 
        public const string EstrusCalendarMaster = NamePrefix + "EstrusCalendarMaster";
        public const string EstrusHistory = NamePrefix + "EstrusHistory";
        public const string EstrusInfoCalendar = NamePrefix + "EstrusInfoCalendar";
        public const string EstrusMasterData = NamePrefix + "EstrusMasterData";
        public const string EstrusRegistration = NamePrefix + "EstrusRegistration";
        public const string Help = NamePrefix + "Help";
        public const string Home = NamePrefix + "Home";
        public const string Info = NamePrefix + "Info";
        public const string LeavingNotification = NamePrefix + "LeavingNotification";
        public const string ListPicker = NamePrefix + "ListPicker";
        public const string Main = NamePrefix + "Main";
        public const string MenuNavigation = NamePrefix + "MenuNavigation";
        public const string NotificationTypes = NamePrefix + "NotificationTypes";
        /// <summary>
        /// The key text is spelled "PregnancyControllRegistration" and differs from the field name;
        /// code that uses the field is unaffected, but anything that writes the key out literally
        /// must use this exact text.
        /// </summary>
        public const string PregnancyControlRegistration = NamePrefix + "PregnancyControllRegistration";
        public const string Splash = NamePrefix + "Splash";
        public const string ZoMembershipLogos = NamePrefix + "ZoMembershipLogos";
        public const string Terms = NamePrefix + "Terms";
        /// <summary>
        /// Has the same value as AnimalStatus, "Page-AnimalStatus", so any lookup keyed by the text
        /// treats the two constants as one page.
        /// </summary>
        public const string TestName = NamePrefix + "AnimalStatus";
        public const string UserInfo = NamePrefix + "UserInfo";
        public const string AnimalOverview = NamePrefix + "AnimalOverview";
        public const string Offspring = NamePrefix + "Offspring";
        public const string PerformanceData = NamePrefix + "PerformanceData";
        public const string InseminationList = NamePrefix + "InseminationList";
        /// <summary>
        /// The key is "LabReport", without the List suffix that the field name carries.
        /// </summary>
        public const string LabReportList = NamePrefix + "LabReport";
        public const string TransponderNumberCreation = NamePrefix + "TransponderNumberCreation";
        public const string HealthData = NamePrefix + "HealthData";
        public const string TreatmentRegistry = NamePrefix + "TreatmentRegistry";
        public const string MedicationList = NamePrefix + "MedicationList";
        public const string OtherMedicine = NamePrefix + "OtherMedicine";
        public const string SearchMedicineList = NamePrefix + "SearchMedicineList";
        public const string StockMedicine = NamePrefix + "StockMedicine";
        public const string DiagnosticInformation = NamePrefix + "DiagnosticInformation";
        /// <summary>
        /// Offline variants are separate keys ("Page-OfflineHealthData" rather than
        /// "Page-HealthData"), so online and offline pages can be told apart by key alone.
        /// </summary>
        public const string OfflineHealthData = NamePrefix + "OfflineHealthData";
        public const string OfflineEstrusInfoCalendar = NamePrefix + "OfflineEstrusInfoCalendar";
        public const string InternetDisconnectedDialog = NamePrefix + "InternetDisconnectedDialog";
        public const string InternetToastInfo = NamePrefix + "InternetToastInfo";
        public const string DiagnosticLocalNotifList = NamePrefix + "DiagnosticLocalNotifList";
        // ReSharper disable once InconsistentNaming
        public const string MuKuCertificates = NamePrefix + "MuKuCertificates";

        public const string ZoInseminationRegistry = NamePrefix + "ZoInseminationRegistry";

        public const string BullList = NamePrefix + "BullList";
        public const string AlderoInseminatorOrdering = NamePrefix + "AlderoInseminatorOrdering";
        public const string ZoMatingRegistration = NamePrefix + "ZoMatingRegistration";
        public const string InseminationModification = NamePrefix + "InseminationModification";
        public const string EstrusInfoCalendarForeignAnimal = NamePrefix + "EstrusInfoCalendarForeignAnimal";
        public const string ForeignAnimalMatingRegistration = NamePrefix + "ForeignAnimalMatingRegistration";
        public const string ZoMatingModification = NamePrefix + "ZoMatingModification";
        public const string AudioRecordingTest = NamePrefix + "AudioRecordingTest";
        public const string AnimalDetailModal = NamePrefix + "AnimalDetailModal";
        public const string AnimalOverviewModal = NamePrefix + "AnimalOverviewModal";
        public const string TreatmentFromFavorites = NamePrefix + "TreatmentFromFavorites";
        /// <summary>
        /// The field name speaks of a user profile while the key text is "UserMobileNumber"; only
        /// the text ends up in the string that is passed around.
        /// </summary>
        public const string UserProfile = NamePrefix + "UserMobileNumber";
        public const string SearchBullArticle = NamePrefix + "SearchBullArticle";
        public const string FindingLocationSelection = NamePrefix + "FindingLocationSelection";
        public const string ExtendedFindingSelection = NamePrefix + "ExtendedFindingSelection";
        public const string DeathBirthNotification = NamePrefix + "DeathBirthNotification";
        public const string CombinedEstrusHistory = NamePrefix + "CombinedEstrusHistory";
        public const string OAuthUserInfo = NamePrefix + "OAuthUserInfo";
        /// <summary>
        /// The key text is plural, "SystemLogs", unlike the field name.
        /// </summary>
        public const string SystemLog = NamePrefix + "SystemLogs";
        public const string WebViewer = NamePrefix + "WebViewer";
        public const string OrderCattleEarTags = NamePrefix + "OrderCattleEarTags";
        public const string ActionCalendarConfig = NamePrefix + "ActionCalendarConfig";
        public const string OfflineLock = NamePrefix + "OfflineLock";
        public const string CattleListConfiguration = NamePrefix + "CattleListConfiguration";
        public const string SwineArrivalNotification = NamePrefix + "SwineArrivalNotification";
        public const string CattleLabelLeavingNotification = NamePrefix + "CattleLabelLeavingNotification";
        public const string SearchMultiSelection = NamePrefix + "SearchMultiSelection";
        public const string EnableIpsSuisseFunctionDialog = NamePrefix + "EnableIpsSuisseFunctionDialog";
        public const string NewLabelEarTagOrderNotification = NamePrefix + "NewLabelEarTagOrderNotification";
        public const string FilterSelection = NamePrefix + "FilterSelection";
        public const string FilterMultiSelection = NamePrefix + "FilterMultiSelection";
        public const string CattleBatchArrivalNotification = NamePrefix + "CattleBatchArrivalNotification";
        public const string CattleBatchArrivalMultiSelection = NamePrefix + "CattleBatchArrivalMultiSelection";
        public const string YardSlaughterNotification = NamePrefix + "YardSlaughterNotification";
        public const string AccompanyingDocument = NamePrefix + "AccompanyingDocument";
        /// <summary>
        /// The four numbered view keys share one base name and are independent constants, so adding
        /// another view means adding another field here.
        /// </summary>
        public const string AccompanyingDocumentView1 = NamePrefix + "AccompanyingDocumentView1";
        public const string AccompanyingDocumentView2 = NamePrefix + "AccompanyingDocumentView2";
        public const string AccompanyingDocumentView3 = NamePrefix + "AccompanyingDocumentView3";
        public const string AccompanyingDocumentView4 = NamePrefix + "AccompanyingDocumentView4";
        public const string InbreedingDegree = NamePrefix + "InbreedingDegree";
        public const string CattleBatchArrivalResponseDialog = NamePrefix + "CattleBatchArrivalResponseDialog";
        public const string RaceSelection = NamePrefix + "RaceSelection";
        public const string HerdFertility = NamePrefix + "HerdFertility";
        /// <summary>
        /// The key text "DepartureReasons" drops the Editor suffix of the field name.
        /// </summary>
        public const string DepartureReasonsEditor = NamePrefix + "DepartureReasons";
        /// <summary>
        /// The runtime runs a static constructor at most once, when it initializes the type; if the
        /// validator throws here, the error surfaces as a TypeInitializationException and the type
        /// stays unusable for the rest of the process.
        /// </summary>
        static PageNames()
        {
            // validates the naming convention when the type is first used
            NamesValidation.ValidatePublicStaticReadOnlyStringFields(typeof(PageNames), NamePrefix);
        }
    }
}
