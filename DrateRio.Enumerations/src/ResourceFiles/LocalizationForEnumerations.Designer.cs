namespace DrateRio.Enumerations.ResourceFiles {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class LocalizationForEnumerations {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizationForEnumerations() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DrateRio.Enumerations.ResourceFiles.LocalizationForEnumerations", typeof(LocalizationForEnumerations).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Setzt die CurrentUICulture-Eigenschaft für den aktuellen Thread außer Kraft.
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
        
        public static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        public static string EnumPoultrySampleInvoiceTo_Undefined {
            get {
                return ResourceManager.GetString("EnumPoultrySampleInvoiceTo_Undefined", resourceCulture);
            }
        }
        
        public static string EnumPoultrySampleMaterial_Undefined {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_Undefined", resourceCulture);
            }
        }
        
        public static string EnumAccompanyingDocumentMode_OnlyDocument {
            get {
                return ResourceManager.GetString("EnumAccompanyingDocumentMode_OnlyDocument", resourceCulture);
            }
        }
        
        public static string EnumAccompanyingDocumentMode_WithDocument {
            get {
                return ResourceManager.GetString("EnumAccompanyingDocumentMode_WithDocument", resourceCulture);
            }
        }
        
        public static string EnumAccompanyingDocumentMode_WithoutDocument {
            get {
                return ResourceManager.GetString("EnumAccompanyingDocumentMode_WithoutDocument", resourceCulture);
            }
        }
        
        public static string EnumActivationState_Active {
            get {
                return ResourceManager.GetString("EnumActivationState_Active", resourceCulture);
            }
        }
        
        public static string EnumActivationState_Inactive {
            get {
                return ResourceManager.GetString("EnumActivationState_Inactive", resourceCulture);
            }
        }
        
        public static string EnumAddressType_InvoiceAddress {
            get {
                return ResourceManager.GetString("EnumAddressType_InvoiceAddress", resourceCulture);
            }
        }
        
        public static string EnumAddressType_PostAddress {
            get {
                return ResourceManager.GetString("EnumAddressType_PostAddress", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryState_Lost {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryState_Lost", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryState_NotDefined {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryState_NotDefined", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryState_NotOk {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryState_NotOk", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryState_Ok {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryState_Ok", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryState_TemporaryOk {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryState_TemporaryOk", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_BirthIsNotFirst {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_BirthIsNotFirst", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_EntryAfterDeath {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_EntryAfterDeath", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_ExportMustBeFollowedByImport {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_ExportMustBeFollowedByImport", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_ImportingWhenInSwitzerland {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_ImportingWhenInSwitzerland", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_InvalidSourceHusbandry {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_InvalidSourceHusbandry", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_MissingBirth {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_MissingBirth", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_MissingLeaving {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_MissingLeaving", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_MissingStay {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_MissingStay", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_None {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_None", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_Ok {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_Ok", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_Overlapping {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_Overlapping", resourceCulture);
            }
        }
        
        public static string EnumAnimalHistoryStayStatus_TimeGap {
            get {
                return ResourceManager.GetString("EnumAnimalHistoryStayStatus_TimeGap", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_AllYearHusbandry {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_AllYearHusbandry", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_CoOperationBranchHusbandry {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_CoOperationBranchHusbandry", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_CoOperationHusbandry {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_CoOperationHusbandry", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_CoOperationPastureHusbandry {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_CoOperationPastureHusbandry", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_EnterpriseHusbandry {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_EnterpriseHusbandry", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_HerdsmanHusbandry {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_HerdsmanHusbandry", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_LiveStockDealerEnterprise {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_LiveStockDealerEnterprise", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_LiveStockGroup {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_LiveStockGroup", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_MarketAuctionExhibition {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_MarketAuctionExhibition", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_MedicalCenter {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_MedicalCenter", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_MigratoryHerd {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_MigratoryHerd", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_NonComercial {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_NonComercial", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_OeLNCommunity {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_OeLNCommunity", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_Population {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_Population", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_ProductionHusbandry {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_ProductionHusbandry", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_SlaughterEnterprise {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_SlaughterEnterprise", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_SummeringHusbandry {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_SummeringHusbandry", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryType_Unknown {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryType_Unknown", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryTypeOfUse_Cow {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryTypeOfUse_Cow", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryTypeOfUse_MilkCow {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryTypeOfUse_MilkCow", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryTypeOfUse_Mixed {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryTypeOfUse_Mixed", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryTypeOfUseExtended_Milk {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryTypeOfUseExtended_Milk", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryTypeOfUseExtended_Mixed {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryTypeOfUseExtended_Mixed", resourceCulture);
            }
        }
        
        public static string EnumAnimalHusbandryTypeOfUseExtended_Other {
            get {
                return ResourceManager.GetString("EnumAnimalHusbandryTypeOfUseExtended_Other", resourceCulture);
            }
        }
        
        public static string EnumAnimalMovementFileOrder_MovementData {
            get {
                return ResourceManager.GetString("EnumAnimalMovementFileOrder_MovementData", resourceCulture);
            }
        }
        
        public static string EnumAnimalMovementFileOrder_SlaughterData {
            get {
                return ResourceManager.GetString("EnumAnimalMovementFileOrder_SlaughterData", resourceCulture);
            }
        }
        
        public static string EnumAnimalMovementFileOrder_Undefined {
            get {
                return ResourceManager.GetString("EnumAnimalMovementFileOrder_Undefined", resourceCulture);
            }
        }
        
        public static string EnumAnimalMovementFileType_Csv {
            get {
                return ResourceManager.GetString("EnumAnimalMovementFileType_Csv", resourceCulture);
            }
        }
        
        public static string EnumAnimalMovementFileType_Fix {
            get {
                return ResourceManager.GetString("EnumAnimalMovementFileType_Fix", resourceCulture);
            }
        }
        
        public static string EnumAnimalMovementFileType_Undefined {
            get {
                return ResourceManager.GetString("EnumAnimalMovementFileType_Undefined", resourceCulture);
            }
        }
        
        public static string EnumAnimalTypeOfUse_Milk {
            get {
                return ResourceManager.GetString("EnumAnimalTypeOfUse_Milk", resourceCulture);
            }
        }
        
        public static string EnumAnimalTypeOfUse_NotDefined {
            get {
                return ResourceManager.GetString("EnumAnimalTypeOfUse_NotDefined", resourceCulture);
            }
        }
        
        public static string EnumAnimalTypeOfUse_Other {
            get {
                return ResourceManager.GetString("EnumAnimalTypeOfUse_Other", resourceCulture);
            }
        }
        
        public static string EnumArea_Mountain {
            get {
                return ResourceManager.GetString("EnumArea_Mountain", resourceCulture);
            }
        }
        
        public static string EnumArea_Summering {
            get {
                return ResourceManager.GetString("EnumArea_Summering", resourceCulture);
            }
        }
        
        public static string EnumArea_Unknown {
            get {
                return ResourceManager.GetString("EnumArea_Unknown", resourceCulture);
            }
        }
        
        public static string EnumArea_Valley {
            get {
                return ResourceManager.GetString("EnumArea_Valley", resourceCulture);
            }
        }
        
        public static string EnumArticleRelationshipType_BaseArticle {
            get {
                return ResourceManager.GetString("EnumArticleRelationshipType_BaseArticle", resourceCulture);
            }
        }
        
        public static string EnumArticleRelationshipType_ExpressArticleAddition {
            get {
                return ResourceManager.GetString("EnumArticleRelationshipType_ExpressArticleAddition", resourceCulture);
            }
        }
        
        public static string EnumArticleRelationshipType_ExpressDeliveryAddition {
            get {
                return ResourceManager.GetString("EnumArticleRelationshipType_ExpressDeliveryAddition", resourceCulture);
            }
        }
        
        public static string EnumArticleRelationshipType_IndividualTextArticle {
            get {
                return ResourceManager.GetString("EnumArticleRelationshipType_IndividualTextArticle", resourceCulture);
            }
        }
        
        public static string EnumArticleType_BankAccountingForm {
            get {
                return ResourceManager.GetString("EnumArticleType_BankAccountingForm", resourceCulture);
            }
        }
        
        public static string EnumArticleType_DoubleEarTagReplacement {
            get {
                return ResourceManager.GetString("EnumArticleType_DoubleEarTagReplacement", resourceCulture);
            }
        }
        
        public static string EnumArticleType_EarTagReplacement {
            get {
                return ResourceManager.GetString("EnumArticleType_EarTagReplacement", resourceCulture);
            }
        }
        
        public static string EnumArticleType_EarTagReplacementChip {
            get {
                return ResourceManager.GetString("EnumArticleType_EarTagReplacementChip", resourceCulture);
            }
        }
        
        public static string EnumArticleType_EarTagSupplement {
            get {
                return ResourceManager.GetString("EnumArticleType_EarTagSupplement", resourceCulture);
            }
        }
        
        public static string EnumArticleType_EarTagSupplementChip {
            get {
                return ResourceManager.GetString("EnumArticleType_EarTagSupplementChip", resourceCulture);
            }
        }
        
        public static string EnumArticleType_FarmManagerInformation {
            get {
                return ResourceManager.GetString("EnumArticleType_FarmManagerInformation", resourceCulture);
            }
        }
        
        public static string EnumArticleType_InventoryList {
            get {
                return ResourceManager.GetString("EnumArticleType_InventoryList", resourceCulture);
            }
        }
        
        public static string EnumArticleType_LeftEarTagReplacement {
            get {
                return ResourceManager.GetString("EnumArticleType_LeftEarTagReplacement", resourceCulture);
            }
        }
        
        public static string EnumArticleType_New {
            get {
                return ResourceManager.GetString("EnumArticleType_New", resourceCulture);
            }
        }
        
        public static string EnumArticleType_OtherItem {
            get {
                return ResourceManager.GetString("EnumArticleType_OtherItem", resourceCulture);
            }
        }
        
        public static string EnumArticleType_RightEarTagReplacement {
            get {
                return ResourceManager.GetString("EnumArticleType_RightEarTagReplacement", resourceCulture);
            }
        }
        
        public static string EnumArticleType_StickyLabels {
            get {
                return ResourceManager.GetString("EnumArticleType_StickyLabels", resourceCulture);
            }
        }
        
        public static string EnumBookingState_Storniert {
            get {
                return ResourceManager.GetString("EnumBookingState_Storniert", resourceCulture);
            }
        }
        
        public static string EnumBookingState_Storno {
            get {
                return ResourceManager.GetString("EnumBookingState_Storno", resourceCulture);
            }
        }
        
        public static string EnumCanton_AG {
            get {
                return ResourceManager.GetString("EnumCanton_AG", resourceCulture);
            }
        }
        
        public static string EnumCanton_AI {
            get {
                return ResourceManager.GetString("EnumCanton_AI", resourceCulture);
            }
        }
        
        public static string EnumCanton_AR {
            get {
                return ResourceManager.GetString("EnumCanton_AR", resourceCulture);
            }
        }
        
        public static string EnumCanton_BE {
            get {
                return ResourceManager.GetString("EnumCanton_BE", resourceCulture);
            }
        }
        
        public static string EnumCanton_BL {
            get {
                return ResourceManager.GetString("EnumCanton_BL", resourceCulture);
            }
        }
        
        public static string EnumCanton_BS {
            get {
                return ResourceManager.GetString("EnumCanton_BS", resourceCulture);
            }
        }
        
        public static string EnumCanton_FL {
            get {
                return ResourceManager.GetString("EnumCanton_FL", resourceCulture);
            }
        }
        
        public static string EnumCanton_FR {
            get {
                return ResourceManager.GetString("EnumCanton_FR", resourceCulture);
            }
        }
        
        public static string EnumCanton_GE {
            get {
                return ResourceManager.GetString("EnumCanton_GE", resourceCulture);
            }
        }
        
        public static string EnumCanton_GL {
            get {
                return ResourceManager.GetString("EnumCanton_GL", resourceCulture);
            }
        }
        
        public static string EnumCanton_GR {
            get {
                return ResourceManager.GetString("EnumCanton_GR", resourceCulture);
            }
        }
        
        public static string EnumCanton_JU {
            get {
                return ResourceManager.GetString("EnumCanton_JU", resourceCulture);
            }
        }
        
        public static string EnumCanton_LU {
            get {
                return ResourceManager.GetString("EnumCanton_LU", resourceCulture);
            }
        }
        
        public static string EnumCanton_NE {
            get {
                return ResourceManager.GetString("EnumCanton_NE", resourceCulture);
            }
        }
        
        public static string EnumCanton_NW {
            get {
                return ResourceManager.GetString("EnumCanton_NW", resourceCulture);
            }
        }
        
        public static string EnumCanton_OW {
            get {
                return ResourceManager.GetString("EnumCanton_OW", resourceCulture);
            }
        }
        
        public static string EnumCanton_SG {
            get {
                return ResourceManager.GetString("EnumCanton_SG", resourceCulture);
            }
        }
        
        public static string EnumCanton_SH {
            get {
                return ResourceManager.GetString("EnumCanton_SH", resourceCulture);
            }
        }
        
        public static string EnumCanton_SO {
            get {
                return ResourceManager.GetString("EnumCanton_SO", resourceCulture);
            }
        }
        
        public static string EnumCanton_SZ {
            get {
                return ResourceManager.GetString("EnumCanton_SZ", resourceCulture);
            }
        }
        
        public static string EnumCanton_TG {
            get {
                return ResourceManager.GetString("EnumCanton_TG", resourceCulture);
            }
        }
        
        public static string EnumCanton_TI {
            get {
                return ResourceManager.GetString("EnumCanton_TI", resourceCulture);
            }
        }
        
        public static string EnumCanton_Unknown {
            get {
                return ResourceManager.GetString("EnumCanton_Unknown", resourceCulture);
            }
        }
        
        public static string EnumCanton_UR {
            get {
                return ResourceManager.GetString("EnumCanton_UR", resourceCulture);
            }
        }
        
        public static string EnumCanton_VD {
            get {
                return ResourceManager.GetString("EnumCanton_VD", resourceCulture);
            }
        }
        
        public static string EnumCanton_VS {
            get {
                return ResourceManager.GetString("EnumCanton_VS", resourceCulture);
            }
        }
        
        public static string EnumCanton_ZG {
            get {
                return ResourceManager.GetString("EnumCanton_ZG", resourceCulture);
            }
        }
        
        public static string EnumCanton_ZH {
            get {
                return ResourceManager.GetString("EnumCanton_ZH", resourceCulture);
            }
        }
        
        public static string EnumCardNotificationState_Initial {
            get {
                return ResourceManager.GetString("EnumCardNotificationState_Initial", resourceCulture);
            }
        }
        
        public static string EnumCardNotificationState_Manuel {
            get {
                return ResourceManager.GetString("EnumCardNotificationState_Manuel", resourceCulture);
            }
        }
        
        public static string EnumCardNotificationState_Printed {
            get {
                return ResourceManager.GetString("EnumCardNotificationState_Printed", resourceCulture);
            }
        }
        
        public static string EnumCardNotificationState_ReadyToPrint {
            get {
                return ResourceManager.GetString("EnumCardNotificationState_ReadyToPrint", resourceCulture);
            }
        }
        
        public static string EnumCardNotificationState_Successed {
            get {
                return ResourceManager.GetString("EnumCardNotificationState_Successed", resourceCulture);
            }
        }
        
        public static string EnumCattleBirthProcess_CaesareanSection {
            get {
                return ResourceManager.GetString("EnumCattleBirthProcess_CaesareanSection", resourceCulture);
            }
        }
        
        public static string EnumCattleBirthProcess_Difficult {
            get {
                return ResourceManager.GetString("EnumCattleBirthProcess_Difficult", resourceCulture);
            }
        }
        
        public static string EnumCattleBirthProcess_LittleHelp {
            get {
                return ResourceManager.GetString("EnumCattleBirthProcess_LittleHelp", resourceCulture);
            }
        }
        
        public static string EnumCattleBirthProcess_WithoutHelp {
            get {
                return ResourceManager.GetString("EnumCattleBirthProcess_WithoutHelp", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Belted_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_Belted_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Black {
            get {
                return ResourceManager.GetString("EnumCattleColor_Black", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Black_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_Black_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_BlackBelted_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_BlackBelted_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_BlackBrown {
            get {
                return ResourceManager.GetString("EnumCattleColor_BlackBrown", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Blond {
            get {
                return ResourceManager.GetString("EnumCattleColor_Blond", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Brindle_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_Brindle_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Brown {
            get {
                return ResourceManager.GetString("EnumCattleColor_Brown", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Dun_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_Dun_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Grey {
            get {
                return ResourceManager.GetString("EnumCattleColor_Grey", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Red {
            get {
                return ResourceManager.GetString("EnumCattleColor_Red", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Red_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_Red_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_RedBelted_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_RedBelted_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Riggit_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_Riggit_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Unknown {
            get {
                return ResourceManager.GetString("EnumCattleColor_Unknown", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_White {
            get {
                return ResourceManager.GetString("EnumCattleColor_White", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_White_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_White_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Yellow {
            get {
                return ResourceManager.GetString("EnumCattleColor_Yellow", resourceCulture);
            }
        }
        
        public static string EnumCattleColor_Yellow_Mutterkuh {
            get {
                return ResourceManager.GetString("EnumCattleColor_Yellow_Mutterkuh", resourceCulture);
            }
        }
        
        public static string EnumCattleDeathBirthTime_DeathAfter24Hours {
            get {
                return ResourceManager.GetString("EnumCattleDeathBirthTime_DeathAfter24Hours", resourceCulture);
            }
        }
        
        public static string EnumCattleDeathBirthTime_DeathIn24Hours {
            get {
                return ResourceManager.GetString("EnumCattleDeathBirthTime_DeathIn24Hours", resourceCulture);
            }
        }
        
        public static string EnumCattleDeathBirthTime_DeathOnBirth {
            get {
                return ResourceManager.GetString("EnumCattleDeathBirthTime_DeathOnBirth", resourceCulture);
            }
        }
        
        public static string EnumCattleDeathBirthTime_Unknown {
            get {
                return ResourceManager.GetString("EnumCattleDeathBirthTime_Unknown", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_AbnormalNumberOfExtremities {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_AbnormalNumberOfExtremities", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Achondroplasie {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Achondroplasie", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_AnalAtresia {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_AnalAtresia", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_ArachnomelieSyndrom {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_ArachnomelieSyndrom", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_BLAD {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_BLAD", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Blindness {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Blindness", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_BulgingEyes {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_BulgingEyes", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Crampyness {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Crampyness", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Crosseyedness {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Crosseyedness", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_CVM {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_CVM", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_DeformedHindquarters {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_DeformedHindquarters", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Dwarfism {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Dwarfism", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_EquilibriumDisturbance {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_EquilibriumDisturbance", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Eyelessness {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Eyelessness", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Hairlessness {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Hairlessness", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_HeartDefect {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_HeartDefect", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Hydrocephaly {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Hydrocephaly", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Ileus {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Ileus", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_MissingExtremities {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_MissingExtremities", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_MissingSuckingReflex {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_MissingSuckingReflex", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Mooncalf {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Mooncalf", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Mulefoot {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Mulefoot", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_Omphalocele {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_Omphalocele", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_OpenAbdominalCavity {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_OpenAbdominalCavity", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_OpenScullcap {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_OpenScullcap", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_OtherBarrelDeformation {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_OtherBarrelDeformation", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_OtherDeformation {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_OtherDeformation", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_OtherExtremityDeformation {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_OtherExtremityDeformation", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_OtherHeadDeformation {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_OtherHeadDeformation", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_PalatineCleft {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_PalatineCleft", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_SDM {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_SDM", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_ShortenedLowerJaw {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_ShortenedLowerJaw", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_ShortenedUpperJaw {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_ShortenedUpperJaw", resourceCulture);
            }
        }
        
        public static string EnumCattleDeformationType_ShortTendon {
            get {
                return ResourceManager.GetString("EnumCattleDeformationType_ShortTendon", resourceCulture);
            }
        }
    }
}
