namespace IxnoVan.Localizations {
    using System.Reflection;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Localized_it {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localized_it() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IxnoVan.Localizations.Localized.it", typeof(Localized_it).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string msgTitleEstrusRegistrationError {
            get {
                return ResourceManager.GetString("msgTitleEstrusRegistrationError", resourceCulture);
            }
        }
        
        public static string btnRegisterEstrus {
            get {
                return ResourceManager.GetString("btnRegisterEstrus", resourceCulture);
            }
        }
        
        public static string btnRegisterEstrusInsemination {
            get {
                return ResourceManager.GetString("btnRegisterEstrusInsemination", resourceCulture);
            }
        }
        
        public static string EventTypeBeginningOfHeatDetection {
            get {
                return ResourceManager.GetString("EventTypeBeginningOfHeatDetection", resourceCulture);
            }
        }
        
        public static string EventTypeDryOff {
            get {
                return ResourceManager.GetString("EventTypeDryOff", resourceCulture);
            }
        }
        
        public static string EventTypeEstimatedCalving {
            get {
                return ResourceManager.GetString("EventTypeEstimatedCalving", resourceCulture);
            }
        }
        
        public static string EventTypeNextEstrus {
            get {
                return ResourceManager.GetString("EventTypeNextEstrus", resourceCulture);
            }
        }
        
        public static string EventTypePregnancyControl {
            get {
                return ResourceManager.GetString("EventTypePregnancyControl", resourceCulture);
            }
        }
        
        public static string lblActionType {
            get {
                return ResourceManager.GetString("lblActionType", resourceCulture);
            }
        }
        
        public static string lblAll {
            get {
                return ResourceManager.GetString("lblAll", resourceCulture);
            }
        }
        
        public static string lblDateOfBirth {
            get {
                return ResourceManager.GetString("lblDateOfBirth", resourceCulture);
            }
        }
        
        public static string lblEstimatedCalvingDate {
            get {
                return ResourceManager.GetString("lblEstimatedCalvingDate", resourceCulture);
            }
        }
        
        public static string lblEstrusCategory {
            get {
                return ResourceManager.GetString("lblEstrusCategory", resourceCulture);
            }
        }
        
        public static string lblFather {
            get {
                return ResourceManager.GetString("lblFather", resourceCulture);
            }
        }
        
        public static string lblFatherFromAldero {
            get {
                return ResourceManager.GetString("lblFatherFromAldero", resourceCulture);
            }
        }
        
        public static string lblFatherFromAlderoInseminationDate {
            get {
                return ResourceManager.GetString("lblFatherFromAlderoInseminationDate", resourceCulture);
            }
        }
        
        public static string lblFatherFromAlderoRace {
            get {
                return ResourceManager.GetString("lblFatherFromAlderoRace", resourceCulture);
            }
        }
        
        public static string lblLastEstrusDate {
            get {
                return ResourceManager.GetString("lblLastEstrusDate", resourceCulture);
            }
        }
        
        public static string lblLatestCalvingDate {
            get {
                return ResourceManager.GetString("lblLatestCalvingDate", resourceCulture);
            }
        }
        
        public static string lblLatestDryOffDate {
            get {
                return ResourceManager.GetString("lblLatestDryOffDate", resourceCulture);
            }
        }
        
        public static string lblLatestInseminationDate {
            get {
                return ResourceManager.GetString("lblLatestInseminationDate", resourceCulture);
            }
        }
        
        public static string lblLatestPregancyControlDate {
            get {
                return ResourceManager.GetString("lblLatestPregancyControlDate", resourceCulture);
            }
        }
        
        public static string lblMinimalWaitingTime {
            get {
                return ResourceManager.GetString("lblMinimalWaitingTime", resourceCulture);
            }
        }
        
        public static string lblNextBeginningOfHeatDetection {
            get {
                return ResourceManager.GetString("lblNextBeginningOfHeatDetection", resourceCulture);
            }
        }
        
        public static string lblNextCalvingDate {
            get {
                return ResourceManager.GetString("lblNextCalvingDate", resourceCulture);
            }
        }
        
        public static string lblNextDryOffDate {
            get {
                return ResourceManager.GetString("lblNextDryOffDate", resourceCulture);
            }
        }
        
        public static string lblNextEstrusDate {
            get {
                return ResourceManager.GetString("lblNextEstrusDate", resourceCulture);
            }
        }
        
        public static string lblNextPregancyControlDate {
            get {
                return ResourceManager.GetString("lblNextPregancyControlDate", resourceCulture);
            }
        }
        
        public static string msgGettingEstrusHistoryMessage {
            get {
                return ResourceManager.GetString("msgGettingEstrusHistoryMessage", resourceCulture);
            }
        }
        
        public static string msgGettingEstrusInfoCalendarMessage {
            get {
                return ResourceManager.GetString("msgGettingEstrusInfoCalendarMessage", resourceCulture);
            }
        }
        
        public static string msgGettingMasterDataMessage {
            get {
                return ResourceManager.GetString("msgGettingMasterDataMessage", resourceCulture);
            }
        }
        
        public static string msgMinimumDateInvalid {
            get {
                return ResourceManager.GetString("msgMinimumDateInvalid", resourceCulture);
            }
        }
        
        public static string msgRegisteringDryOffMessage {
            get {
                return ResourceManager.GetString("msgRegisteringDryOffMessage", resourceCulture);
            }
        }
        
        public static string msgRegisteringEstrusAndInseminationMessage {
            get {
                return ResourceManager.GetString("msgRegisteringEstrusAndInseminationMessage", resourceCulture);
            }
        }
        
        public static string msgRegisteringEstrusMessage {
            get {
                return ResourceManager.GetString("msgRegisteringEstrusMessage", resourceCulture);
            }
        }
        
        public static string msgSavingMasterDataMessage {
            get {
                return ResourceManager.GetString("msgSavingMasterDataMessage", resourceCulture);
            }
        }
        
        public static string msgTitleDeleteEstrusFailed {
            get {
                return ResourceManager.GetString("msgTitleDeleteEstrusFailed", resourceCulture);
            }
        }
        
        public static string msgTitleGetCattleStatusError {
            get {
                return ResourceManager.GetString("msgTitleGetCattleStatusError", resourceCulture);
            }
        }
        
        public static string msgTitleGetEstrusHistoryError {
            get {
                return ResourceManager.GetString("msgTitleGetEstrusHistoryError", resourceCulture);
            }
        }
        
        public static string msgTitleRegisterPregnancyControlError {
            get {
                return ResourceManager.GetString("msgTitleRegisterPregnancyControlError", resourceCulture);
            }
        }
        
        public static string waitMsgActionCalendarListLoading {
            get {
                return ResourceManager.GetString("waitMsgActionCalendarListLoading", resourceCulture);
            }
        }
        
        public static string waitMsgDeleteEstrusMessage {
            get {
                return ResourceManager.GetString("waitMsgDeleteEstrusMessage", resourceCulture);
            }
        }
        
        public static string titleDateHead {
            get {
                return ResourceManager.GetString("titleDateHead", resourceCulture);
            }
        }
        
        public static string btnRegisterDryOff {
            get {
                return ResourceManager.GetString("btnRegisterDryOff", resourceCulture);
            }
        }
        
        public static string titleEstrusCalendarHead {
            get {
                return ResourceManager.GetString("titleEstrusCalendarHead", resourceCulture);
            }
        }
        
        public static string btnCallInseminator {
            get {
                return ResourceManager.GetString("btnCallInseminator", resourceCulture);
            }
        }
        
        public static string btnDeleteLastMsg {
            get {
                return ResourceManager.GetString("btnDeleteLastMsg", resourceCulture);
            }
        }
        
        public static string lblEstrus2Estrus {
            get {
                return ResourceManager.GetString("lblEstrus2Estrus", resourceCulture);
            }
        }
        
        public static string lblEstrusCalendarBeginningOfHeatDetection {
            get {
                return ResourceManager.GetString("lblEstrusCalendarBeginningOfHeatDetection", resourceCulture);
            }
        }
        
        public static string lblCalving2Estrus {
            get {
                return ResourceManager.GetString("lblCalving2Estrus", resourceCulture);
            }
        }
        
        public static string lblBirth2FirstEstrus {
            get {
                return ResourceManager.GetString("lblBirth2FirstEstrus", resourceCulture);
            }
        }
        
        public static string lblInsemination2PregnancyControl {
            get {
                return ResourceManager.GetString("lblInsemination2PregnancyControl", resourceCulture);
            }
        }
        
        public static string lblInsemination2DryingOff {
            get {
                return ResourceManager.GetString("lblInsemination2DryingOff", resourceCulture);
            }
        }
        
        public static string lblInsemination2EstimatedCalving {
            get {
                return ResourceManager.GetString("lblInsemination2EstimatedCalving", resourceCulture);
            }
        }
        
        public static string lblMinimumWaitingTime {
            get {
                return ResourceManager.GetString("lblMinimumWaitingTime", resourceCulture);
            }
        }
        
        public static string lblPastEventsInActionsCalender {
            get {
                return ResourceManager.GetString("lblPastEventsInActionsCalender", resourceCulture);
            }
        }

        public static string lblAlarmCalculatedNextEstrus {
            get {
                return ResourceManager.GetString("lblAlarmCalculatedNextEstrus", resourceCulture);
            }
        }

        public static string lblAlarmCalculatedPregnancyControl {
            get {
                return ResourceManager.GetString("lblAlarmCalculatedPregnancyControl", resourceCulture);
            }
        }

        public static string lblAlarmCalculatedDryOff {
            get {
                return ResourceManager.GetString("lblAlarmCalculatedDryOff", resourceCulture);
            }
        }
        
        public static string lblAlarmCalculatedEstimatedCalving {
            get {
                return ResourceManager.GetString("lblAlarmCalculatedEstimatedCalving", resourceCulture);
            }
        }

        public static string btnSave {
            get {
                return ResourceManager.GetString("btnSave", resourceCulture);
            }
        }
        
        public static string btnAldeRoAppLinks {
            get {
                return ResourceManager.GetString("btnAldeRoAppLinks", resourceCulture);
            }
        }
        
        public static string btnRegisterPregnant {
            get {
                return ResourceManager.GetString("btnRegisterPregnant", resourceCulture);
            }
        }

        public static string btnRegisterNotPregnant {
            get {
                return ResourceManager.GetString("btnRegisterNotPregnant", resourceCulture);
            }
        }

        public static string EstrusCategory10 {
            get {
                return ResourceManager.GetString("EstrusCategory10", resourceCulture);
            }
        }
        
        public static string EstrusCategory20 {
            get {
                return ResourceManager.GetString("EstrusCategory20", resourceCulture);
            }
        }
        
        public static string EstrusCategory30 {
            get {
                return ResourceManager.GetString("EstrusCategory30", resourceCulture);
            }
        }
        
        public static string EstrusCategory40 {
            get {
                return ResourceManager.GetString("EstrusCategory40", resourceCulture);
            }
        }
        
        public static string BreedingStatus02 {
            get {
                return ResourceManager.GetString("BreedingStatus02", resourceCulture);
            }
        }
        
        public static string BreedingStatus06 {
            get {
                return ResourceManager.GetString("BreedingStatus06", resourceCulture);
            }
        }
        
        public static string BreedingStatus03 {
            get {
                return ResourceManager.GetString("BreedingStatus03", resourceCulture);
            }
        }
        
        public static string BreedingStatus01 {
            get {
                return ResourceManager.GetString("BreedingStatus01", resourceCulture);
            }
        }
        
        public static string BreedingStatus04 {
            get {
                return ResourceManager.GetString("BreedingStatus04", resourceCulture);
            }
        }
        
        public static string BreedingStatus05 {
            get {
                return ResourceManager.GetString("BreedingStatus05", resourceCulture);
            }
        }

        public static string msgTitleRegisterDryError {
            get {
                return ResourceManager.GetString("msgTitleRegisterDryError", resourceCulture);
            }
        }

        public static string msgTitleGetEstrusCalendarError {
            get {
                return ResourceManager.GetString("msgTitleGetEstrusCalendarError", resourceCulture);
            }
        }
        
        public static string msgTitleGetEstrusMasterDataError {
            get {
                return ResourceManager.GetString("msgTitleGetEstrusMasterDataError", resourceCulture);
            }
        }
        
        public static string msgTitleLoginFailed {
            get {
                return ResourceManager.GetString("msgTitleLoginFailed", resourceCulture);
            }
        }
        
        public static string msgTitleCheckingPossibleFatherFailed {
            get {
                return ResourceManager.GetString("msgTitleCheckingPossibleFatherFailed", resourceCulture);
            }
        }

        public static string msgCheckingPossibleFatherFailed {
            get {
                return ResourceManager.GetString("msgCheckingPossibleFatherFailed", resourceCulture);
            }
        }

        public static string msgVALMELINNumberEmptyMessage {
            get {
                return ResourceManager.GetString("msgVALMELINNumberEmptyMessage", resourceCulture);
            }
        }
        
        public static string msgOnlyEstrusAvailableTextMessage {
            get {
                return ResourceManager.GetString("msgOnlyEstrusAvailableTextMessage", resourceCulture);
            }
        }
        
        public static string waitMsgOfflineEstrusRegistrationMessage {
            get {
                return ResourceManager.GetString("waitMsgOfflineEstrusRegistrationMessage", resourceCulture);
            }
        }

        public static string waitMsgOfflineInseminationRegistrationMessage {
            get {
                return ResourceManager.GetString("waitMsgOfflineInseminationRegistrationMessage", resourceCulture);
            }
        }

        public static string waitMsgResumeRegisteringMessage {
            get {
                return ResourceManager.GetString("waitMsgResumeRegisteringMessage", resourceCulture);
            }
        }        

        public static string waitMsgOfflineSaveToLocalMessage {
            get {
                return ResourceManager.GetString("waitMsgOfflineSaveToLocalMessage", resourceCulture);
            }
        }

        public static string waitMsgCheckingPossibleFatherInfo {
            get {
                return ResourceManager.GetString("waitMsgCheckingPossibleFatherInfo", resourceCulture);
            }
        }

        public static string btnDataMigrate {
            get {
                return ResourceManager.GetString("btnDataMigrate", resourceCulture);
            }
        }

        public static string waitMigratingDataMessage {
            get {
                return ResourceManager.GetString("waitMigratingDataMessage", resourceCulture);
            }
        }

        public static string titleDataMigration {
            get {
                return ResourceManager.GetString("titleDataMigration", resourceCulture);
            }
        }

        public static string msgDataMigrationDetailMessage {
            get {
                return ResourceManager.GetString("msgDataMigrationDetailMessage", resourceCulture);
            }
        }
        
        public static string msgRegisteringPregnancyControlMessage {
            get {
                return ResourceManager.GetString("msgRegisteringPregnancyControlMessage", resourceCulture);
            }
        }

        public static string msgInvalidAlarmTime {
            get {
                return ResourceManager.GetString("msgInvalidAlarmTime", resourceCulture);
            }
        }

        public static string lblAlarmTimePlaceHolder {
            get {
                return ResourceManager.GetString("lblAlarmTimePlaceHolder", resourceCulture);
            }
        }

        public static string lblAlarmTime {
            get {
                return ResourceManager.GetString("lblAlarmTime", resourceCulture);
            }
        }

        public static string lblInseminatorPhoneNumber {
            get {
                return ResourceManager.GetString("lblInseminatorPhoneNumber", resourceCulture);
            }
        }

        public static string lblNoInseminationMatch {
            get {
                return ResourceManager.GetString("lblNoInseminationMatch", resourceCulture);
            }
        }

        public static string lblUnavailable {
            get {
                return ResourceManager.GetString("lblUnavailable", resourceCulture);
            }
        }

        public static string msgAlertMessage {
            get {
                return ResourceManager.GetString("msgAlertMessage", resourceCulture);
            }
        }

        public static string msgOfflinePromptMessage {
            get {
                return ResourceManager.GetString("msgOfflinePromptMessage", resourceCulture);
            }
        }
        
        public static string msgTitleInvalidEntry {
            get {
                return ResourceManager.GetString("msgTitleInvalidEntry", resourceCulture);
            }
        }
        
        public static string msgTitleOfflinePromptMessage {
            get {
                return ResourceManager.GetString("msgTitleOfflinePromptMessage", resourceCulture);
            }
        }
        
        public static string titleActionCalendar {
            get {
                return ResourceManager.GetString("titleActionCalendar", resourceCulture);
            }
        }
        
        public static string titleEstrusCalendarMasterData {
            get {
                return ResourceManager.GetString("titleEstrusCalendarMasterData", resourceCulture);
            }
        }
        
        public static string titleEstrusHistory {
            get {
                return ResourceManager.GetString("titleEstrusHistory", resourceCulture);
            }
        }

        public static string lblDaysSincePreviousEstrus {
            get {
                return ResourceManager.GetString("lblDaysSincePreviousEstrus", resourceCulture);
            }
        }
        
        public static string lblLastCalvingDate {
            get {
                return ResourceManager.GetString("lblLastCalvingDate", resourceCulture);
            }
        }

        public static string titlePregnancyControlPage {
            get {
                return ResourceManager.GetString("titlePregnancyControlPage", resourceCulture);
            }
        }

        public static string titleDryOffPage {
            get {
                return ResourceManager.GetString("titleDryOffPage", resourceCulture);
            }
        }

        public static string lblLeavingType {
            get {
                return ResourceManager.GetString("lblLeavingType", resourceCulture);
            }
        }

        public static string msgEstrusOfflineRegistrationSuccess {
            get {
                return ResourceManager.GetString("msgEstrusOfflineRegistrationSuccess", resourceCulture);
            }
        }

        public static string msgEstrusOfflineRegistrationFail {
            get {
                return ResourceManager.GetString("msgEstrusOfflineRegistrationFail", resourceCulture);
            }
        }
        
        public static string btnDelete {
            get {
                return ResourceManager.GetString("btnDelete", resourceCulture);
            }
        }

        public static string titleAnimalOverview {
            get {
                return ResourceManager.GetString("titleAnimalOverview", resourceCulture);
            }
        }

        public static string lblMalformation {
            get {
                return ResourceManager.GetString("lblMalformation", resourceCulture);
            }
        }

        public static string btnDetail {
            get {
                return ResourceManager.GetString("btnDetail", resourceCulture);
            }
        }                

        public static string lblBirthDateShort {
            get {
                return ResourceManager.GetString("lblBirthDateShort", resourceCulture);
            }
        }

        public static string lblFatherEartagNumberShort {
            get {
                return ResourceManager.GetString("lblFatherEartagNumberShort", resourceCulture);
            }
        }

        public static string btnOffspring {
            get {
                return ResourceManager.GetString("btnOffspring", resourceCulture);
            }
        }

        public static string titleOffspring {
            get {
                return ResourceManager.GetString("titleOffspring", resourceCulture);
            }
        }

        public static string lblEmptyOffspringList {
            get {
                return ResourceManager.GetString("lblEmptyOffspringList", resourceCulture);
            }
        }

        public static string lblFlhbStatus {
            get {
                return ResourceManager.GetString("lblFlhbStatus", resourceCulture);
            }
        }
        
        public static string lblBrandState {
            get {
                return ResourceManager.GetString("lblBrandState", resourceCulture);
            }
        }
        
        public static string lblBrandStateMother {
            get {
                return ResourceManager.GetString("lblBrandStateMother", resourceCulture);
            }
        }        

        public static string lblFlhbStateFather {
            get {
                return ResourceManager.GetString("lblFlhbStateFather", resourceCulture);
            }
        }

        public static string applicationName {
            get {
                return ResourceManager.GetString("applicationName", resourceCulture);
            }
        }

        public static string titleRegisterEstrusInseminationHead {
            get {
                return ResourceManager.GetString("titleRegisterEstrusInseminationHead", resourceCulture);
            }
        }

        public static string lblNoContinuousNum {
            get {
                return ResourceManager.GetString("lblNoContinuousNum", resourceCulture);
            }
        }

        public static string lblContinuousNum {
            get {
                return ResourceManager.GetString("lblContinuousNum", resourceCulture);
            }
        }

        public static string FlhbStatusText201 {
            get {
                return ResourceManager.GetString("FlhbStatusText201", resourceCulture);
            }
        }

        public static string FlhbStatusText202 {
            get {
                return ResourceManager.GetString("FlhbStatusText202", resourceCulture);
            }
        }

        public static string FlhbStatusText203 {
            get {
                return ResourceManager.GetString("FlhbStatusText203", resourceCulture);
            }
        }

        public static string AnimalListSortType3 {
            get {
                return ResourceManager.GetString("AnimalListSortType3", resourceCulture);
            }
        }

        public static string AnimalListSortType4 {
            get {
                return ResourceManager.GetString("AnimalListSortType4", resourceCulture);
            }
        }
        
        public static string lblBreedingOrganization {
            get {
                return ResourceManager.GetString("lblBreedingOrganization", resourceCulture);
            }
        }

        public static string lblIsOwnStockInseminator {
            get {
                return ResourceManager.GetString("lblIsOwnStockInseminator", resourceCulture);
            }
        }
        
        public static string msgFunctionReservedForZoMembers {
            get {
                return ResourceManager.GetString("msgFunctionReservedForZoMembers", resourceCulture);
            }
        }

        public static string btnPerformanceData {
            get {
                return ResourceManager.GetString("btnPerformanceData", resourceCulture);
            }
        }
        
        public static string lblPerformanceData {
            get {
                return ResourceManager.GetString("lblPerformanceData", resourceCulture);
            }
        }

        public static string titlePerformanceData {
            get {
                return ResourceManager.GetString("titlePerformanceData", resourceCulture);
            }
        }

        public static string msgStoragePermissionNeededToPassDocumentToOtherApps {
            get {
                return ResourceManager.GetString("msgStoragePermissionNeededToPassDocumentToOtherApps", resourceCulture);
            }
        }

        public static string msgUnableToPassDocumentToOtherAppsShareableStorageNotAvailable {
            get {
                return ResourceManager.GetString("msgUnableToPassDocumentToOtherAppsShareableStorageNotAvailable", resourceCulture);
            }
        }

        public static string msgNoApplicationAvailableToViewPDF {
            get {
                return ResourceManager.GetString("msgNoApplicationAvailableToViewPDF", resourceCulture);
            }
        }

        public static string msgTitleErrorMembership {
            get {
                return ResourceManager.GetString("msgTitleErrorMembership", resourceCulture);
            }
        }

        public static string titleStoragePermissions {
            get {
                return ResourceManager.GetString("titleStoragePermissions", resourceCulture);
            }
        }

        public static string msgStoragePermissions {
            get {
                return ResourceManager.GetString("msgStoragePermissions", resourceCulture);
            }
        }

        public static string textDefaultOrganization {
            get {
                return ResourceManager.GetString("textDefaultOrganization", resourceCulture);
            }
        }

        public static string btnInseminationList {
            get {
                return ResourceManager.GetString("btnInseminationList", resourceCulture);
            }
        }

        public static string titleInseminationList {
            get {
                return ResourceManager.GetString("titleInseminationList", resourceCulture);
            }
        }

        public static string msgShowInseminationError {
            get {
                return ResourceManager.GetString("msgShowInseminationError", resourceCulture);
            }
        }

        public static string lblBullName {
            get {
                return ResourceManager.GetString("lblBullName", resourceCulture);
            }
        }

        public static string lblBullEartagNumber {
            get {
                return ResourceManager.GetString("lblBullEartagNumber", resourceCulture);
            }
        }

        public static string lblInseminationDate {
            get {
                return ResourceManager.GetString("lblInseminationDate", resourceCulture);
            }
        }

        public static string lblLactationNumber {
            get {
                return ResourceManager.GetString("lblLactationNumber", resourceCulture);
            }
        }

        public static string lblInseminationNumber {
            get {
                return ResourceManager.GetString("lblInseminationNumber", resourceCulture);
            }
        }

        public static string lblInseminationHusbandryName {
            get {
                return ResourceManager.GetString("lblInseminationHusbandryName", resourceCulture);
            }
        }

        public static string btnLabReport {
            get {
                return ResourceManager.GetString("btnLabReport", resourceCulture);
            }
        }

        public static string titleLabReport {
            get {
                return ResourceManager.GetString("titleLabReport", resourceCulture);
            }
        }

        public static string lblPromptTransponderCode {
            get {
                return ResourceManager.GetString("lblPromptTransponderCode", resourceCulture);
            }
        }

        public static string lblSubmitTransponderNumber {
            get {
                return ResourceManager.GetString("lblSubmitTransponderNumber", resourceCulture);
            }
        }

        public static string lblDeleteTransponderNumber {
            get {
                return ResourceManager.GetString("lblDeleteTransponderNumber", resourceCulture);
            }
        }

        public static string titleTransponder {
            get {
                return ResourceManager.GetString("titleTransponder", resourceCulture);
            }
        }

        public static string lblTransponderCode {
            get {
                return ResourceManager.GetString("lblTransponderCode", resourceCulture);
            }
        }

        public static string btnHealthDataList {
            get {
                return ResourceManager.GetString("btnHealthDataList", resourceCulture);
            }
        }

        public static string titleHealthDataList {
            get {
                return ResourceManager.GetString("titleHealthDataList", resourceCulture);
            }
        }

        public static string btnNewDiagnosis {
            get {
                return ResourceManager.GetString("btnNewDiagnosis", resourceCulture);
            }
        }

        public static string textNoHealthData {
            get {
                return ResourceManager.GetString("textNoHealthData", resourceCulture);
            }
        }

        public static string titleTreatmentRegistry {
            get {
                return ResourceManager.GetString("titleTreatmentRegistry", resourceCulture);
            }
        }

        public static string btnSaveDiagnosis {
            get {
                return ResourceManager.GetString("btnSaveDiagnosis", resourceCulture);
            }
        }

        public static string btnProceedToMedication {
            get {
                return ResourceManager.GetString("btnProceedToMedication", resourceCulture);
            }
        }

        public static string btnCancelDiagnosis {
            get {
                return ResourceManager.GetString("btnCancelDiagnosis", resourceCulture);
            }
        }

        public static string btnDeleteDiagnosis {
            get {
                return ResourceManager.GetString("btnDeleteDiagnosis", resourceCulture);
            }
        }

        public static string lblDiagnosisDate {
            get {
                return ResourceManager.GetString("lblDiagnosisDate", resourceCulture);
            }
        }

        public static string lblOrganSystem {
            get {
                return ResourceManager.GetString("lblOrganSystem", resourceCulture);
            }
        }

        public static string lblSimpleFinding {
            get {
                return ResourceManager.GetString("lblSimpleFinding", resourceCulture);
            }
        }

        public static string lblIsAntiBiogrammed {
            get {
                return ResourceManager.GetString("lblIsAntiBiogrammed", resourceCulture);
            }
        }

        public static string lblVeterinaryName {
            get {
                return ResourceManager.GetString("lblVeterinaryName", resourceCulture);
            }
        }

        public static string lblRemarks {
            get {
                return ResourceManager.GetString("lblRemarks", resourceCulture);
            }
        }

        public static string lblExtendedFinding {
            get {
                return ResourceManager.GetString("lblExtendedFinding", resourceCulture);
            }
        }

        public static string lblFindingLocation {
            get {
                return ResourceManager.GetString("lblFindingLocation", resourceCulture);
            }
        }

        public static string waitMsgSaveDiagnosis {
            get {
                return ResourceManager.GetString("waitMsgSaveDiagnosis", resourceCulture);
            }
        }

        public static string msgAlertMessageUnsavedDiagnosisData {
            get {
                return ResourceManager.GetString("msgAlertMessageUnsavedDiagnosisData", resourceCulture);
            }
        }

        public static string lblSelection {
            get {
                return ResourceManager.GetString("lblSelection", resourceCulture);
            }
        }

        public static string lblNone {
            get {
                return ResourceManager.GetString("lblNone", resourceCulture);
            }
        }

        public static string waitMsgGettingOrganSystem {
            get {
                return ResourceManager.GetString("waitMsgGettingOrganSystem", resourceCulture);
            }
        }

        public static string msgDiagnosisSuccessfullySent {
            get {
                return ResourceManager.GetString("msgDiagnosisSuccessfullySent", resourceCulture);
            }
        }

        public static string msgOldDiagnosisDate {
            get {
                return ResourceManager.GetString("msgOldDiagnosisDate", resourceCulture);
            }
        }

        public static string waitMsgDeletingDiagnosis {
            get {
                return ResourceManager.GetString("waitMsgDeletingDiagnosis", resourceCulture);
            }
        }

        public static string msgAlertMsgDeleteDiagnosis {
            get {
                return ResourceManager.GetString("msgAlertMsgDeleteDiagnosis", resourceCulture);
            }
        }

        public static string waitMsgDiagnosisLoading {
            get {
                return ResourceManager.GetString("waitMsgDiagnosisLoading", resourceCulture);
            }
        }
        
        public static string waitMsgMedicationLoading {
            get {
                return ResourceManager.GetString("waitMsgMedicationLoading", resourceCulture);
            }
        }

        public static string titleMedicationList {
            get {
                return ResourceManager.GetString("titleMedicationList", resourceCulture);
            }
        }

        public static string lblSelectStockMedicine {
            get {
                return ResourceManager.GetString("lblSelectStockMedicine", resourceCulture);
            }
        }

        public static string lblSelectOtherMedicine {
            get {
                return ResourceManager.GetString("lblSelectOtherMedicine", resourceCulture);
            }
        }

        public static string btnBackDiagnosis {
            get {
                return ResourceManager.GetString("btnBackDiagnosis", resourceCulture);
            }
        }

        public static string waitMsgLastUsedMedicationLoading {
            get {
                return ResourceManager.GetString("waitMsgLastUsedMedicationLoading", resourceCulture);
            }
        }

        public static string titleOtherMedicine {
            get {
                return ResourceManager.GetString("titleOtherMedicine", resourceCulture);
            }
        }

        public static string lblMedicineName {
            get {
                return ResourceManager.GetString("lblMedicineName", resourceCulture);
            }
        }

        public static string lblAmountOfMedicine {
            get {
                return ResourceManager.GetString("lblAmountOfMedicine", resourceCulture);
            }
        }

        public static string lblInfoCompendium {
            get {
                return ResourceManager.GetString("lblInfoCompendium", resourceCulture);
            }
        }

        public static string lblTreatmentStartDate {
            get {
                return ResourceManager.GetString("lblTreatmentStartDate", resourceCulture);
            }
        }

        public static string lblTreatmentEndDate {
            get {
                return ResourceManager.GetString("lblTreatmentEndDate", resourceCulture);
            }
        }
        
        public static string lblMilkWithdrawalTime {
            get {
                return ResourceManager.GetString("lblMilkWithdrawalTime", resourceCulture);
            }
        }
        
        public static string lblMeatWithdrawalTime {
            get {
                return ResourceManager.GetString("lblMeatWithdrawalTime", resourceCulture);
            }
        }
        
        public static string lblOrganWithdrawalTime {
            get {
                return ResourceManager.GetString("lblOrganWithdrawalTime", resourceCulture);
            }
        }
        
        public static string lblInjectionPointWithdrawalTime {
            get {
                return ResourceManager.GetString("lblInjectionPointWithdrawalTime", resourceCulture);
            }
        }
        
        public static string lblIsDoubleWithdrawalTime {
            get {
                return ResourceManager.GetString("lblIsDoubleWithdrawalTime", resourceCulture);
            }
        }
        
        public static string lblIsCriticalAntibiotics {
            get {
                return ResourceManager.GetString("lblIsCriticalAntibiotics", resourceCulture);
            }
        }
        
        public static string MedicineText1 {
            get {
                return ResourceManager.GetString("MedicineText1", resourceCulture);
            }
        }
        
        public static string MedicineText2 {
            get {
                return ResourceManager.GetString("MedicineText2", resourceCulture);
            }
        }
        
        public static string MedicineText3 {
            get {
                return ResourceManager.GetString("MedicineText3", resourceCulture);
            }
        }
        
        public static string MedicineText4 {
            get {
                return ResourceManager.GetString("MedicineText4", resourceCulture);
            }
        }
        
        public static string MedicineText5 {
            get {
                return ResourceManager.GetString("MedicineText5", resourceCulture);
            }
        }

        public static string MedicineText6 {
            get {
                return ResourceManager.GetString("MedicineText6", resourceCulture);
            }
        }
        
        public static string MedicineText7 {
            get {
                return ResourceManager.GetString("MedicineText7", resourceCulture);
            }
        }
        
        public static string MedicineText8 {
            get {
                return ResourceManager.GetString("MedicineText8", resourceCulture);
            }
        }
        
        public static string MedicineText9 {
            get {
                return ResourceManager.GetString("MedicineText9", resourceCulture);
            }
        }
        
        public static string MedicineText10 {
            get {
                return ResourceManager.GetString("MedicineText10", resourceCulture);
            }
        }
        
        public static string MedicineText11 {
            get {
                return ResourceManager.GetString("MedicineText11", resourceCulture);
            }
        }
        
        public static string MedicineText12 {
            get {
                return ResourceManager.GetString("MedicineText12", resourceCulture);
            }
        }
        
        public static string MedicineText13 {
            get {
                return ResourceManager.GetString("MedicineText13", resourceCulture);
            }
        }
        
        public static string MedicineText14 {
            get {
                return ResourceManager.GetString("MedicineText14", resourceCulture);
            }
        }
        
        public static string MedicineText15 {
            get {
                return ResourceManager.GetString("MedicineText15", resourceCulture);
            }
        }
        
        public static string MedicineText0 {
            get {
                return ResourceManager.GetString("MedicineText0", resourceCulture);
            }
        }

        public static string waitMsgSavingOtherMedicine {
            get {
                return ResourceManager.GetString("waitMsgSavingOtherMedicine", resourceCulture);
            }
        }

        public static string titleSearchMedicine {
            get {
                return ResourceManager.GetString("titleSearchMedicine", resourceCulture);
            }
        }

        public static string lblFilter {
            get {
                return ResourceManager.GetString("lblFilter", resourceCulture);
            }
        }

        public static string titleStockMedicine {
            get {
                return ResourceManager.GetString("titleStockMedicine", resourceCulture);
            }
        }

        public static string waitMsgGettingStockMeds {
            get {
                return ResourceManager.GetString("waitMsgGettingStockMeds", resourceCulture);
            }
        }

        public static string lblNewAmountOfMedicine {
            get {
                return ResourceManager.GetString("lblNewAmountOfMedicine", resourceCulture);
            }
        }

        public static string lblOldAmountOfMedicine {
            get {
                return ResourceManager.GetString("lblOldAmountOfMedicine", resourceCulture);
            }
        }

        public static string waitMsgDeletingOtherMedicine {
            get {
                return ResourceManager.GetString("waitMsgDeletingOtherMedicine", resourceCulture);
            }
        }

        public static string btnDeleteOtherMedicine {
            get {
                return ResourceManager.GetString("btnDeleteOtherMedicine", resourceCulture);
            }
        }

        public static string msgAlertDeleteOtherMedicine {
            get {
                return ResourceManager.GetString("msgAlertDeleteOtherMedicine", resourceCulture);
            }
        }
        
        public static string titleDiagnosticInfo {
            get {
                return ResourceManager.GetString("titleDiagnosticInfo", resourceCulture);
            }
        }

        public static string titleStockMedicineSelection {
            get {
                return ResourceManager.GetString("titleStockMedicineSelection", resourceCulture);
            }
        }

        public static string lblFeatureUnavailable {
            get {
                return ResourceManager.GetString("lblFeatureUnavailable", resourceCulture);
            }
        }

        public static string lblExtendedFindingLocation {
            get {
                return ResourceManager.GetString("lblExtendedFindingLocation", resourceCulture);
            }
        }

        public static string titleOrganSystemSelection {
            get {
                return ResourceManager.GetString("titleOrganSystemSelection", resourceCulture);
            }
        }

        public static string titleSimpleFindingSelection {
            get {
                return ResourceManager.GetString("titleSimpleFindingSelection", resourceCulture);
            }
        }

        public static string titleMedicineUnitSelection {
            get {
                return ResourceManager.GetString("titleMedicineUnitSelection", resourceCulture);
            }
        }

        public static string lblAvailableMedicineQty {
            get {
                return ResourceManager.GetString("lblAvailableMedicineQty", resourceCulture);
            }
        }

        public static string lblMedicineUnit {
            get {
                return ResourceManager.GetString("lblMedicineUnit", resourceCulture);
            }
        }

        public static string emptyStockMsg {
            get {
                return ResourceManager.GetString("emptyStockMsg", resourceCulture);
            }
        }
        
        public static string btnSettings {
            get {
                return ResourceManager.GetString("btnSettings", resourceCulture);
            }
        }
        
        public static string lblUserOperatingData {
            get {
                return ResourceManager.GetString("lblUserOperatingData", resourceCulture);
            }
        }
    }
}
