namespace DrateRio.Enumerations.ResourceFiles {
    public partial class LocalizationForEnumerations {

        public static string EnumEquidBreed_Spanisches_Sportpferd {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Spanisches_Sportpferd", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Special_Color_Schweiz {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Special_Color_Schweiz", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Sporthorse_Brasilien {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Sporthorse_Brasilien", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Sporthorse_Mexico {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Sporthorse_Mexico", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Sueddeutsches_Kaltblut {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Sueddeutsches_Kaltblut", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Tennessee_Walking_Horse {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Tennessee_Walking_Horse", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Thueringer {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Thueringer", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Tigerscheck {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Tigerscheck", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Tigerscheck_Shetlandtyp {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Tigerscheck_Shetlandtyp", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Tinker {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Tinker", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Traber {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Traber", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Trait_Comtois {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Trait_Comtois", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Trakehner {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Trakehner", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Tschechisches_Warmblut {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Tschechisches_Warmblut", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Undefined {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Undefined", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Ungarisches_Vollblut {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Ungarisches_Vollblut", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Ungarisches_Warmblut {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Ungarisches_Warmblut", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Vollblut {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Vollblut", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Warlander {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Warlander", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Warmblut {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Warmblut", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Warmblut_Rheinland_Pfalz_Saar {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Warmblut_Rheinland_Pfalz_Saar", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Welsh {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Welsh", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Welsh_Cob_Sektion_D_WD {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Welsh_Cob_Sektion_D_WD", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Welsh_Mountain_Pony_WA {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Welsh_Mountain_Pony_WA", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Welsh_Partbred_WK {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Welsh_Partbred_WK", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Welsh_Pony_Cob_Typ_WC {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Welsh_Pony_Cob_Typ_WC", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Welsh_Riding_Pony_WB {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Welsh_Riding_Pony_WB", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Westfale {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Westfale", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Wuerttemberger {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Wuerttemberger", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Zangersheide {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Zangersheide", resourceCulture);
            }
        }

        public static string EnumEquidBreed_Zweibruecken {
            get {
                return ResourceManager.GetString("EnumEquidBreed_Zweibruecken", resourceCulture);
            }
        }

        public static string EnumEquidColor_Braun {
            get {
                return ResourceManager.GetString("EnumEquidColor_Braun", resourceCulture);
            }
        }

        public static string EnumEquidColor_Fuchs {
            get {
                return ResourceManager.GetString("EnumEquidColor_Fuchs", resourceCulture);
            }
        }

        public static string EnumEquidColor_Grau {
            get {
                return ResourceManager.GetString("EnumEquidColor_Grau", resourceCulture);
            }
        }

        public static string EnumEquidColor_OtherColor {
            get {
                return ResourceManager.GetString("EnumEquidColor_OtherColor", resourceCulture);
            }
        }

        public static string EnumEquidColor_Rappe {
            get {
                return ResourceManager.GetString("EnumEquidColor_Rappe", resourceCulture);
            }
        }

        public static string EnumEquidColor_Schecke {
            get {
                return ResourceManager.GetString("EnumEquidColor_Schecke", resourceCulture);
            }
        }

        public static string EnumEquidColor_Schimmel {
            get {
                return ResourceManager.GetString("EnumEquidColor_Schimmel", resourceCulture);
            }
        }

        public static string EnumEquidColor_Unclassified {
            get {
                return ResourceManager.GetString("EnumEquidColor_Unclassified", resourceCulture);
            }
        }

        public static string EnumEquidDeathNotificationType_Decease {
            get {
                return ResourceManager.GetString("EnumEquidDeathNotificationType_Decease", resourceCulture);
            }
        }

        public static string EnumEquidDeathNotificationType_Euthanize {
            get {
                return ResourceManager.GetString("EnumEquidDeathNotificationType_Euthanize", resourceCulture);
            }
        }

        public static string EnumEquidLocationChangeType_InSwitzerland {
            get {
                return ResourceManager.GetString("EnumEquidLocationChangeType_InSwitzerland", resourceCulture);
            }
        }

        public static string EnumEquidLocationChangeType_IntoSwitzerland {
            get {
                return ResourceManager.GetString("EnumEquidLocationChangeType_IntoSwitzerland", resourceCulture);
            }
        }

        public static string EnumEquidLocationChangeType_OutOfSwitzerland {
            get {
                return ResourceManager.GetString("EnumEquidLocationChangeType_OutOfSwitzerland", resourceCulture);
            }
        }

        public static string EnumEquidNotificationState_LocationChangeAndAcquisitionPending {
            get {
                return ResourceManager.GetString("EnumEquidNotificationState_LocationChangeAndAcquisitionPending", resourceCulture);
            }
        }

        public static string EnumEquidNotificationState_LocationChangePending {
            get {
                return ResourceManager.GetString("EnumEquidNotificationState_LocationChangePending", resourceCulture);
            }
        }

        public static string EnumEquidNotificationState_Ok {
            get {
                return ResourceManager.GetString("EnumEquidNotificationState_Ok", resourceCulture);
            }
        }

        public static string EnumEquidNotificationState_OwnershipAcquisitionPending {
            get {
                return ResourceManager.GetString("EnumEquidNotificationState_OwnershipAcquisitionPending", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_BasicDataChange {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_BasicDataChange", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_Birth {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_Birth", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_Castration {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_Castration", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_ChipImplantation {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_ChipImplantation", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_DataRetrieval {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_DataRetrieval", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_Decease_Euthanize {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_Decease_Euthanize", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_EquidMembership {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_EquidMembership", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_FirstRegistration {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_FirstRegistration", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_GraphicalDescription {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_GraphicalDescription", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_Import {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_Import", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_ImportAfterExport {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_ImportAfterExport", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_LegacyVerbalDescription {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_LegacyVerbalDescription", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_LocationChange {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_LocationChange", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_LocationChangePending {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_LocationChangePending", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_NewUeln {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_NewUeln", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_OwnershipAcquisition {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_OwnershipAcquisition", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_OwnershipCession_International {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_OwnershipCession_International", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_OwnershipCession_National {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_OwnershipCession_National", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_Pass {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_Pass", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_PassIssuerPermission {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_PassIssuerPermission", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_PassOrder {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_PassOrder", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_Slaughter {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_Slaughter", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_TypeOfUsageChange {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_TypeOfUsageChange", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_Undefined {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_Undefined", resourceCulture);
            }
        }

        public static string EnumEquidNotificationType_Withers {
            get {
                return ResourceManager.GetString("EnumEquidNotificationType_Withers", resourceCulture);
            }
        }

        public static string EnumEquidPassIssuingState_JustIssued {
            get {
                return ResourceManager.GetString("EnumEquidPassIssuingState_JustIssued", resourceCulture);
            }
        }

        public static string EnumEquidPassIssuingState_NotStarted {
            get {
                return ResourceManager.GetString("EnumEquidPassIssuingState_NotStarted", resourceCulture);
            }
        }

        public static string EnumEquidPassIssuingState_Ordered {
            get {
                return ResourceManager.GetString("EnumEquidPassIssuingState_Ordered", resourceCulture);
            }
        }

        public static string EnumEquidPassIssuingState_OrderedAndIssued {
            get {
                return ResourceManager.GetString("EnumEquidPassIssuingState_OrderedAndIssued", resourceCulture);
            }
        }

        public static string EnumEquidPassOrderType_Hardcopy {
            get {
                return ResourceManager.GetString("EnumEquidPassOrderType_Hardcopy", resourceCulture);
            }
        }

        public static string EnumEquidPassOrderType_Not_Migratable {
            get {
                return ResourceManager.GetString("EnumEquidPassOrderType_Not_Migratable", resourceCulture);
            }
        }

        public static string EnumEquidPassOrderType_PDF {
            get {
                return ResourceManager.GetString("EnumEquidPassOrderType_PDF", resourceCulture);
            }
        }

        public static string EnumEquidPassType_Duplicate {
            get {
                return ResourceManager.GetString("EnumEquidPassType_Duplicate", resourceCulture);
            }
        }

        public static string EnumEquidPassType_FirstPass {
            get {
                return ResourceManager.GetString("EnumEquidPassType_FirstPass", resourceCulture);
            }
        }

        public static string EnumEquidPassType_Substitute {
            get {
                return ResourceManager.GetString("EnumEquidPassType_Substitute", resourceCulture);
            }
        }

        public static string EnumEquidPassType_Unknown {
            get {
                return ResourceManager.GetString("EnumEquidPassType_Unknown", resourceCulture);
            }
        }

        public static string EnumEquidSpecies_Esel {
            get {
                return ResourceManager.GetString("EnumEquidSpecies_Esel", resourceCulture);
            }
        }

        public static string EnumEquidSpecies_Maulesel {
            get {
                return ResourceManager.GetString("EnumEquidSpecies_Maulesel", resourceCulture);
            }
        }

        public static string EnumEquidSpecies_Maultier {
            get {
                return ResourceManager.GetString("EnumEquidSpecies_Maultier", resourceCulture);
            }
        }

        public static string EnumEquidSpecies_Pferd {
            get {
                return ResourceManager.GetString("EnumEquidSpecies_Pferd", resourceCulture);
            }
        }

        public static string EnumEquidSpecies_Undefined {
            get {
                return ResourceManager.GetString("EnumEquidSpecies_Undefined", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_Acquisition {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_Acquisition", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_BasicData {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_BasicData", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_Castration {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_Castration", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_Cession {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_Cession", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_Chip {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_Chip", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_Death {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_Death", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_EquidBooking {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_EquidBooking", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_GraphicalDescription {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_GraphicalDescription", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_LegacyVerbalDescription {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_LegacyVerbalDescription", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_Location {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_Location", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_LocationChangePending {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_LocationChangePending", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_Membership {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_Membership", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_PassIssued {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_PassIssued", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_PassIssuerPermission {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_PassIssuerPermission", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_PassOrder {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_PassOrder", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_RudimentaryDescription {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_RudimentaryDescription", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_Slaughter {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_Slaughter", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_TypeOfUse {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_TypeOfUse", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_UELN {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_UELN", resourceCulture);
            }
        }

        public static string EnumEquidSubNotificationType_Withers {
            get {
                return ResourceManager.GetString("EnumEquidSubNotificationType_Withers", resourceCulture);
            }
        }

        public static string EnumEquidSubSpecies_Kleinpferd {
            get {
                return ResourceManager.GetString("EnumEquidSubSpecies_Kleinpferd", resourceCulture);
            }
        }

        public static string EnumEquidSubSpecies_Pferd {
            get {
                return ResourceManager.GetString("EnumEquidSubSpecies_Pferd", resourceCulture);
            }
        }

        public static string EnumEquidSubSpecies_Pony {
            get {
                return ResourceManager.GetString("EnumEquidSubSpecies_Pony", resourceCulture);
            }
        }

        public static string EnumEquidSubSpecies_Undefined {
            get {
                return ResourceManager.GetString("EnumEquidSubSpecies_Undefined", resourceCulture);
            }
        }

        public static string EnumEquidTypeOfUse_Heimtier {
            get {
                return ResourceManager.GetString("EnumEquidTypeOfUse_Heimtier", resourceCulture);
            }
        }

        public static string EnumEquidTypeOfUse_Nutztier {
            get {
                return ResourceManager.GetString("EnumEquidTypeOfUse_Nutztier", resourceCulture);
            }
        }

        public static string EnumEquidTypeOfUse_Undefined {
            get {
                return ResourceManager.GetString("EnumEquidTypeOfUse_Undefined", resourceCulture);
            }
        }

        public static string EnumEquidWithersClass_GreaterThan148cm {
            get {
                return ResourceManager.GetString("EnumEquidWithersClass_GreaterThan148cm", resourceCulture);
            }
        }

        public static string EnumEquidWithersClass_LessOrEqualThan148cm {
            get {
                return ResourceManager.GetString("EnumEquidWithersClass_LessOrEqualThan148cm", resourceCulture);
            }
        }

        public static string EnumErrorType_Error {
            get {
                return ResourceManager.GetString("EnumErrorType_Error", resourceCulture);
            }
        }

        public static string EnumErrorType_Info {
            get {
                return ResourceManager.GetString("EnumErrorType_Info", resourceCulture);
            }
        }

        public static string EnumErrorType_Suppressed {
            get {
                return ResourceManager.GetString("EnumErrorType_Suppressed", resourceCulture);
            }
        }

        public static string EnumErrorType_Warning {
            get {
                return ResourceManager.GetString("EnumErrorType_Warning", resourceCulture);
            }
        }

        public static string EnumFarmManagerRelationship_Active {
            get {
                return ResourceManager.GetString("EnumFarmManagerRelationship_Active", resourceCulture);
            }
        }

        public static string EnumFarmManagerRelationship_Both {
            get {
                return ResourceManager.GetString("EnumFarmManagerRelationship_Both", resourceCulture);
            }
        }

        public static string EnumFarmManagerRelationship_Inactive {
            get {
                return ResourceManager.GetString("EnumFarmManagerRelationship_Inactive", resourceCulture);
            }
        }

        public static string EnumGender_Female {
            get {
                return ResourceManager.GetString("EnumGender_Female", resourceCulture);
            }
        }

        public static string EnumGender_Male {
            get {
                return ResourceManager.GetString("EnumGender_Male", resourceCulture);
            }
        }

        public static string EnumGenus_Bee {
            get {
                return ResourceManager.GetString("EnumGenus_Bee", resourceCulture);
            }
        }

        public static string EnumGenus_Camelid {
            get {
                return ResourceManager.GetString("EnumGenus_Camelid", resourceCulture);
            }
        }

        public static string EnumGenus_Cattle {
            get {
                return ResourceManager.GetString("EnumGenus_Cattle", resourceCulture);
            }
        }

        public static string EnumGenus_Equid {
            get {
                return ResourceManager.GetString("EnumGenus_Equid", resourceCulture);
            }
        }

        public static string EnumGenus_Fish {
            get {
                return ResourceManager.GetString("EnumGenus_Fish", resourceCulture);
            }
        }

        public static string EnumGenus_Game {
            get {
                return ResourceManager.GetString("EnumGenus_Game", resourceCulture);
            }
        }

        public static string EnumGenus_Goat {
            get {
                return ResourceManager.GetString("EnumGenus_Goat", resourceCulture);
            }
        }

        public static string EnumGenus_Others {
            get {
                return ResourceManager.GetString("EnumGenus_Others", resourceCulture);
            }
        }

        public static string EnumGenus_Pig {
            get {
                return ResourceManager.GetString("EnumGenus_Pig", resourceCulture);
            }
        }

        public static string EnumGenus_Poultry {
            get {
                return ResourceManager.GetString("EnumGenus_Poultry", resourceCulture);
            }
        }

        public static string EnumGenus_Sheep {
            get {
                return ResourceManager.GetString("EnumGenus_Sheep", resourceCulture);
            }
        }

        public static string EnumGenus_Unknow {
            get {
                return ResourceManager.GetString("EnumGenus_Unknow", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Andere {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Andere", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Anglo_Nubian {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Anglo_Nubian", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Appenzellerziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Appenzellerziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Buendner_Strahlenziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Buendner_Strahlenziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Burenziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Burenziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Capra_Grigia {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Capra_Grigia", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Capra_Sempione {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Capra_Sempione", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Gaemsfarbige_Gebirgsziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Gaemsfarbige_Gebirgsziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Gruenochte_Geiss {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Gruenochte_Geiss", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Kreuzung {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Kreuzung", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Kupferhalsziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Kupferhalsziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Nera_Verzascaziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Nera_Verzascaziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Pfauenziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Pfauenziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Saanenziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Saanenziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Stiefelgeiss {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Stiefelgeiss", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Tauernschecken {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Tauernschecken", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Toggenburgerziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Toggenburgerziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Walliser_Schwarzhalsziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Walliser_Schwarzhalsziege", resourceCulture);
            }
        }

        public static string EnumGoatBreed_Zwergziege {
            get {
                return ResourceManager.GetString("EnumGoatBreed_Zwergziege", resourceCulture);
            }
        }

        public static string EnumGoatHistoryState_Lost {
            get {
                return ResourceManager.GetString("EnumGoatHistoryState_Lost", resourceCulture);
            }
        }

        public static string EnumGoatHistoryState_NotDefined {
            get {
                return ResourceManager.GetString("EnumGoatHistoryState_NotDefined", resourceCulture);
            }
        }

        public static string EnumGoatHistoryState_NotOk {
            get {
                return ResourceManager.GetString("EnumGoatHistoryState_NotOk", resourceCulture);
            }
        }

        public static string EnumGoatHistoryState_Ok {
            get {
                return ResourceManager.GetString("EnumGoatHistoryState_Ok", resourceCulture);
            }
        }

        public static string EnumGoatHistoryState_TemporaryOk {
            get {
                return ResourceManager.GetString("EnumGoatHistoryState_TemporaryOk", resourceCulture);
            }
        }

        public static string EnumGoatLeavingReason_Exhibition {
            get {
                return ResourceManager.GetString("EnumGoatLeavingReason_Exhibition", resourceCulture);
            }
        }

        public static string EnumGoatLeavingReason_OtherAnimalHusbandry {
            get {
                return ResourceManager.GetString("EnumGoatLeavingReason_OtherAnimalHusbandry", resourceCulture);
            }
        }

        public static string EnumGoatLeavingReason_Slaughtery {
            get {
                return ResourceManager.GetString("EnumGoatLeavingReason_Slaughtery", resourceCulture);
            }
        }

        public static string EnumGoatLeavingReason_Summering {
            get {
                return ResourceManager.GetString("EnumGoatLeavingReason_Summering", resourceCulture);
            }
        }

        public static string EnumGoatLeavingReason_Undefined {
            get {
                return ResourceManager.GetString("EnumGoatLeavingReason_Undefined", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_Arrival {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_Arrival", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_Birth {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_Birth", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_DeathBirth {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_DeathBirth", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_Deceased {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_Deceased", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_Export {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_Export", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_FirstRegistration {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_FirstRegistration", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_Import {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_Import", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_ImportSwissEarTag {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_ImportSwissEarTag", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_Leaving {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_Leaving", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_OnFarmSlaughter {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_OnFarmSlaughter", resourceCulture);
            }
        }

        public static string EnumGoatNotificationType_SireRegistration {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_SireRegistration", resourceCulture);
            }
        }
    }
}
