#pragma warning disable 1591

namespace DrateRio.Enumerations.ResourceFiles {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ".ResX"-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class LocalizationForEnumerations {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Slaughter ähnelt.
        /// </summary>
        public static string EnumGoatNotificationType_Slaughter {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_Slaughter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Type of Use ähnelt.
        /// </summary>
        public static string EnumGoatNotificationType_TypeOfUse {
            get {
                return ResourceManager.GetString("EnumGoatNotificationType_TypeOfUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ancestry ähnelt.
        /// </summary>
        public static string EnumGoatStockViewMode_Ancestry {
            get {
                return ResourceManager.GetString("EnumGoatStockViewMode_Ancestry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Animal Traffic ähnelt.
        /// </summary>
        public static string EnumGoatStockViewMode_AnimalTraffic {
            get {
                return ResourceManager.GetString("EnumGoatStockViewMode_AnimalTraffic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Base View ähnelt.
        /// </summary>
        public static string EnumGoatStockViewMode_BaseView {
            get {
                return ResourceManager.GetString("EnumGoatStockViewMode_BaseView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overview ähnelt.
        /// </summary>
        public static string EnumGoatStockViewMode_Overview {
            get {
                return ResourceManager.GetString("EnumGoatStockViewMode_Overview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entry ähnelt.
        /// </summary>
        public static string EnumGroupMovementType_Entry {
            get {
                return ResourceManager.GetString("EnumGroupMovementType_Entry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Slaughter ähnelt.
        /// </summary>
        public static string EnumGroupMovementType_Slaughter {
            get {
                return ResourceManager.GetString("EnumGroupMovementType_Slaughter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exhibition ähnelt.
        /// </summary>
        public static string EnumIntendedUse_Exhibition {
            get {
                return ResourceManager.GetString("EnumIntendedUse_Exhibition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Market ähnelt.
        /// </summary>
        public static string EnumIntendedUse_Market {
            get {
                return ResourceManager.GetString("EnumIntendedUse_Market", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sale ähnelt.
        /// </summary>
        public static string EnumIntendedUse_Sale {
            get {
                return ResourceManager.GetString("EnumIntendedUse_Sale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Slaughtery ähnelt.
        /// </summary>
        public static string EnumIntendedUse_Slaughtery {
            get {
                return ResourceManager.GetString("EnumIntendedUse_Slaughtery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Summering ähnelt.
        /// </summary>
        public static string EnumIntendedUse_Summering {
            get {
                return ResourceManager.GetString("EnumIntendedUse_Summering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ALDI Bio-Weiderind ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_ALDIBioWeiderind {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_ALDIBioWeiderind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bio-Mastschweine ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_BioMastschweine {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_BioMastschweine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weide Beef Bio ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_BioWeideBeef {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_BioWeideBeef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bio-Zuchtschweine ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_BioZuchtschweine {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_BioZuchtschweine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CNF-Schweinezucht ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_CNFSchweinezucht {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_CNFSchweinezucht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CNF-Tränkekälber ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_CNFTraenkekaelber {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_CNFTraenkekaelber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Alpschweine ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSAlpschweine {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSAlpschweine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Bankvieh ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSBankvieh {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSBankvieh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Freilandschweine ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSFreilandschweine {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSFreilandschweine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Kälber ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSKaelber {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSKaelber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Kälber Raus ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSKaelberRaus {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSKaelberRaus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Kräuterschweine ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSKraeuterschweine {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSKraeuterschweine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Mastschweine ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSMastschweine {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSMastschweine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-PureSimmental ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSPureSimmental {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSPureSimmental", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-SwissBlackAngus ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSSwissBlackAngus {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSSwissBlackAngus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Wiesenschwein ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSWiesenschwein {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSWiesenschwein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Zuchtschafe ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSZuchtschafe {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSZuchtschafe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPS-Zuchtschweine ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_IPSZuchtschweine {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_IPSZuchtschweine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Mastschweine ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMMastschweine {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMMastschweine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Mastschweine-BTS ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMMastschweineBTS {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMMastschweineBTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Mastschweine-BTS-plus-RAUS ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMMastschweineBTSplusRAUS {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMMastschweineBTSplusRAUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Mastschweine-IPS ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMMastschweineIPS {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMMastschweineIPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Mastschweine-RAUS ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMMastschweineRAUS {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMMastschweineRAUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Zuchtschweine ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMZuchtschweine {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMZuchtschweine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Zuchtschweine-BTS ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMZuchtschweineBTS {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMZuchtschweineBTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Zuchtschweine-BTS-plus-RAUS ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMZuchtschweineBTSplusRAUS {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMZuchtschweineBTSplusRAUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Zuchtschweine-IPS ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMZuchtschweineIPS {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMZuchtschweineIPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QM-Zuchtschweine-RAUS ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_QMZuchtschweineRAUS {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_QMZuchtschweineRAUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Silvestri Bio-Weiderind ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_SilvestriBioWeiderind {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_SilvestriBioWeiderind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weide Beef ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_WeideBeef {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_WeideBeef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weide Rind ähnelt.
        /// </summary>
        public static string EnumLabelbaseProductionSector_WeideRind {
            get {
                return ResourceManager.GetString("EnumLabelbaseProductionSector_WeideRind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BIO Pig Ear Tag ähnelt.
        /// </summary>
        public static string EnumLabelEartagType_BIOPigEarTag {
            get {
                return ResourceManager.GetString("EnumLabelEartagType_BIOPigEarTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SeldaDex Pig Ear Tag ähnelt.
        /// </summary>
        public static string EnumLabelEartagType_SeldaDexPigEarTag {
            get {
                return ResourceManager.GetString("EnumLabelEartagType_SeldaDexPigEarTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SeldaDex Sheep Double Ear Tag Chip ähnelt.
        /// </summary>
        public static string EnumLabelEartagType_SeldaDexSheepDoubleEarTagChip {
            get {
                return ResourceManager.GetString("EnumLabelEartagType_SeldaDexSheepDoubleEarTagChip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Français ähnelt.
        /// </summary>
        public static string EnumLanguage_French {
            get {
                return ResourceManager.GetString("EnumLanguage_French", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deutsch ähnelt.
        /// </summary>
        public static string EnumLanguage_German {
            get {
                return ResourceManager.GetString("EnumLanguage_German", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Italiano ähnelt.
        /// </summary>
        public static string EnumLanguage_Italian {
            get {
                return ResourceManager.GetString("EnumLanguage_Italian", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verein ähnelt.
        /// </summary>
        public static string EnumLegalForm_Association {
            get {
                return ResourceManager.GetString("EnumLegalForm_Association", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuchtorganisation ähnelt.
        /// </summary>
        public static string EnumLegalForm_BreedingOrganisation {
            get {
                return ResourceManager.GetString("EnumLegalForm_BreedingOrganisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kollektivgesellschaft ähnelt.
        /// </summary>
        public static string EnumLegalForm_CompanyCollective {
            get {
                return ResourceManager.GetString("EnumLegalForm_CompanyCollective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelunternehmung ähnelt.
        /// </summary>
        public static string EnumLegalForm_CompanySinglePerson {
            get {
                return ResourceManager.GetString("EnumLegalForm_CompanySinglePerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Genossenschaft ähnelt.
        /// </summary>
        public static string EnumLegalForm_Cooperative {
            get {
                return ResourceManager.GetString("EnumLegalForm_Cooperative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezirk ähnelt.
        /// </summary>
        public static string EnumLegalForm_Disctrict {
            get {
                return ResourceManager.GetString("EnumLegalForm_Disctrict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelunternehmung ähnelt.
        /// </summary>
        public static string EnumLegalForm_Federation {
            get {
                return ResourceManager.GetString("EnumLegalForm_Federation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiengesellschaft ähnelt.
        /// </summary>
        public static string EnumLegalForm_LimitedCompany {
            get {
                return ResourceManager.GetString("EnumLegalForm_LimitedCompany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GmbH ähnelt.
        /// </summary>
        public static string EnumLegalForm_LimitedLiabilityCompany {
            get {
                return ResourceManager.GetString("EnumLegalForm_LimitedLiabilityCompany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommanditgesellschaft ähnelt.
        /// </summary>
        public static string EnumLegalForm_LimitedPartnership {
            get {
                return ResourceManager.GetString("EnumLegalForm_LimitedPartnership", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommanditaktiengesellschaft ähnelt.
        /// </summary>
        public static string EnumLegalForm_LimitedPartnershipByShares {
            get {
                return ResourceManager.GetString("EnumLegalForm_LimitedPartnershipByShares", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mitgliedsorganisation ähnelt.
        /// </summary>
        public static string EnumLegalForm_MemberOrganisation {
            get {
                return ResourceManager.GetString("EnumLegalForm_MemberOrganisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gemeinde ähnelt.
        /// </summary>
        public static string EnumLegalForm_Municipality {
            get {
                return ResourceManager.GetString("EnumLegalForm_Municipality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Landeskirche ähnelt.
        /// </summary>
        public static string EnumLegalForm_NationalChurch {
            get {
                return ResourceManager.GetString("EnumLegalForm_NationalChurch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelunternehmung ähnelt.
        /// </summary>
        public static string EnumLegalForm_Person {
            get {
                return ResourceManager.GetString("EnumLegalForm_Person", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kanton ähnelt.
        /// </summary>
        public static string EnumLegalForm_Province {
            get {
                return ResourceManager.GetString("EnumLegalForm_Province", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autonome Anstalt des Bundes, der Kurortsgemeinden usw. ähnelt.
        /// </summary>
        public static string EnumLegalForm_PublicEnterpriseOfAdministration {
            get {
                return ResourceManager.GetString("EnumLegalForm_PublicEnterpriseOfAdministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selbständige oder unselbständige öffentlich-rechtliche Anstalt, Körperschaft des öffentlichen Rechts ähnelt.
        /// </summary>
        public static string EnumLegalForm_PublicEnterpriseOfOperating {
            get {
                return ResourceManager.GetString("EnumLegalForm_PublicEnterpriseOfOperating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stiftung ähnelt.
        /// </summary>
        public static string EnumLegalForm_Trust {
            get {
                return ResourceManager.GetString("EnumLegalForm_Trust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht definiert ähnelt.
        /// </summary>
        public static string EnumLegalForm_Undefined {
            get {
                return ResourceManager.GetString("EnumLegalForm_Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        public static string EnumMandateType_Activ {
            get {
                return ResourceManager.GetString("EnumMandateType_Activ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string EnumMandateType_All {
            get {
                return ResourceManager.GetString("EnumMandateType_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöscht ähnelt.
        /// </summary>
        public static string EnumMandateType_Deleted {
            get {
                return ResourceManager.GetString("EnumMandateType_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Begleitpapier ähnelt.
        /// </summary>
        public static string EnumMessageCategory_AccompanyingDocument {
            get {
                return ResourceManager.GetString("EnumMessageCategory_AccompanyingDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AlreadyRemovedMemberships ähnelt.
        /// </summary>
        public static string EnumMessageCategory_AlreadyRemovedMemberships {
            get {
                return ResourceManager.GetString("EnumMessageCategory_AlreadyRemovedMemberships", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CattleDataExport ähnelt.
        /// </summary>
        public static string EnumMessageCategory_CattleDataExport {
            get {
                return ResourceManager.GetString("EnumMessageCategory_CattleDataExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cattle Passport ähnelt.
        /// </summary>
        public static string EnumMessageCategory_CattleMassArrival {
            get {
                return ResourceManager.GetString("EnumMessageCategory_CattleMassArrival", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CustlePassReport ähnelt.
        /// </summary>
        public static string EnumMessageCategory_CattlePassReport {
            get {
                return ResourceManager.GetString("EnumMessageCategory_CattlePassReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Equid ähnelt.
        /// </summary>
        public static string EnumMessageCategory_Equid {
            get {
                return ResourceManager.GetString("EnumMessageCategory_Equid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GoatDataExport ähnelt.
        /// </summary>
        public static string EnumMessageCategory_GoatDataExport {
            get {
                return ResourceManager.GetString("EnumMessageCategory_GoatDataExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MeatImportContigent ähnelt.
        /// </summary>
        public static string EnumMessageCategory_MeatImportContingent {
            get {
                return ResourceManager.GetString("EnumMessageCategory_MeatImportContingent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Order ähnelt.
        /// </summary>
        public static string EnumMessageCategory_Order {
            get {
                return ResourceManager.GetString("EnumMessageCategory_Order", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PoultryExaminationForm ähnelt.
        /// </summary>
        public static string EnumMessageCategory_PoultryExaminationForm {
            get {
                return ResourceManager.GetString("EnumMessageCategory_PoultryExaminationForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SheepDataExport ähnelt.
        /// </summary>
        public static string EnumMessageCategory_SheepDataExport {
            get {
                return ResourceManager.GetString("EnumMessageCategory_SheepDataExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SlaughterBatchFileResult ähnelt.
        /// </summary>
        public static string EnumMessageCategory_SlaughterBatchFileResult {
            get {
                return ResourceManager.GetString("EnumMessageCategory_SlaughterBatchFileResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unknown ähnelt.
        /// </summary>
        public static string EnumMessageCategory_Unknown {
            get {
                return ResourceManager.GetString("EnumMessageCategory_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deleted ähnelt.
        /// </summary>
        public static string EnumMessageState_Deleted {
            get {
                return ResourceManager.GetString("EnumMessageState_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New ähnelt.
        /// </summary>
        public static string EnumMessageState_New {
            get {
                return ResourceManager.GetString("EnumMessageState_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Read ähnelt.
        /// </summary>
        public static string EnumMessageState_Read {
            get {
                return ResourceManager.GetString("EnumMessageState_Read", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unknown ähnelt.
        /// </summary>
        public static string EnumMessageState_Unknown {
            get {
                return ResourceManager.GetString("EnumMessageState_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Closed ähnelt.
        /// </summary>
        public static string EnumOrderStatus_Closed {
            get {
                return ResourceManager.GetString("EnumOrderStatus_Closed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deleted ähnelt.
        /// </summary>
        public static string EnumOrderStatus_Deleted {
            get {
                return ResourceManager.GetString("EnumOrderStatus_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In Development ähnelt.
        /// </summary>
        public static string EnumOrderStatus_InDevelopment {
            get {
                return ResourceManager.GetString("EnumOrderStatus_InDevelopment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New ähnelt.
        /// </summary>
        public static string EnumOrderStatus_New {
            get {
                return ResourceManager.GetString("EnumOrderStatus_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ordered At Supplier ähnelt.
        /// </summary>
        public static string EnumOrderStatus_OrderedAtSupplier {
            get {
                return ResourceManager.GetString("EnumOrderStatus_OrderedAtSupplier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ordered From Stock ähnelt.
        /// </summary>
        public static string EnumOrderStatus_OrderedFromStock {
            get {
                return ResourceManager.GetString("EnumOrderStatus_OrderedFromStock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Send ähnelt.
        /// </summary>
        public static string EnumOrderStatus_Send {
            get {
                return ResourceManager.GetString("EnumOrderStatus_Send", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Boar ähnelt.
        /// </summary>
        public static string EnumPigCategory_Boar {
            get {
                return ResourceManager.GetString("EnumPigCategory_Boar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FeederPig ähnelt.
        /// </summary>
        public static string EnumPigCategory_FeederPig {
            get {
                return ResourceManager.GetString("EnumPigCategory_FeederPig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gilt ähnelt.
        /// </summary>
        public static string EnumPigCategory_Gilt {
            get {
                return ResourceManager.GetString("EnumPigCategory_Gilt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Other ähnelt.
        /// </summary>
        public static string EnumPigCategory_Other {
            get {
                return ResourceManager.GetString("EnumPigCategory_Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PigForSlaughter ähnelt.
        /// </summary>
        public static string EnumPigCategory_PigForSlaughter {
            get {
                return ResourceManager.GetString("EnumPigCategory_PigForSlaughter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sow ähnelt.
        /// </summary>
        public static string EnumPigCategory_Sow {
            get {
                return ResourceManager.GetString("EnumPigCategory_Sow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weaner ähnelt.
        /// </summary>
        public static string EnumPigCategory_Weaner {
            get {
                return ResourceManager.GetString("EnumPigCategory_Weaner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Breeding ähnelt.
        /// </summary>
        public static string EnumPoultryAgeCategory_Breeding {
            get {
                return ResourceManager.GetString("EnumPoultryAgeCategory_Breeding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DayChick ähnelt.
        /// </summary>
        public static string EnumPoultryAgeCategory_DayChick {
            get {
                return ResourceManager.GetString("EnumPoultryAgeCategory_DayChick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Production ähnelt.
        /// </summary>
        public static string EnumPoultryAgeCategory_Production {
            get {
                return ResourceManager.GetString("EnumPoultryAgeCategory_Production", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farmer ähnelt.
        /// </summary>
        public static string EnumPoultrySampleInvoiceTo_Farmer {
            get {
                return ResourceManager.GetString("EnumPoultrySampleInvoiceTo_Farmer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MastOrganisation ähnelt.
        /// </summary>
        public static string EnumPoultrySampleInvoiceTo_MastOrganisation {
            get {
                return ResourceManager.GetString("EnumPoultrySampleInvoiceTo_MastOrganisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OtherOrganisation ähnelt.
        /// </summary>
        public static string EnumPoultrySampleInvoiceTo_OtherOrganisation {
            get {
                return ResourceManager.GetString("EnumPoultrySampleInvoiceTo_OtherOrganisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veterinary ähnelt.
        /// </summary>
        public static string EnumPoultrySampleInvoiceTo_Veterinary {
            get {
                return ResourceManager.GetString("EnumPoultrySampleInvoiceTo_Veterinary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blutprobe ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_BloodSample {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_BloodSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schuhtupfer ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_BootSwabs {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_BootSwabs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Küken-Meconium ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_ChickMeconium {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_ChickMeconium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kükenkadaverprobe ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_ChicksCarcass {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_ChicksCarcass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kükenwindeln ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_ChicksNappy {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_ChicksNappy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstreustaub ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_DustFromHordes {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_DustFromHordes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Staubprobe ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_DustSample {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_DustSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ei-Probe ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_Egg {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_Egg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eierschalen ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_EggHells {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_EggHells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kotprobe ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_FecalSample {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_FecalSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlupfkorb ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_HatcherBasket {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_HatcherBasket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlupfkükenproben ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_HatcherySamples {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_HatcherySamples", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schleppetupfer ähnelt.
        /// </summary>
        public static string EnumPoultrySampleMaterial_Schlepptupfer {
            get {
                return ResourceManager.GetString("EnumPoultrySampleMaterial_Schlepptupfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farmer ähnelt.
        /// </summary>
        public static string EnumPoultrySamplePerson_Farmer {
            get {
                return ResourceManager.GetString("EnumPoultrySamplePerson_Farmer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Undefined ähnelt.
        /// </summary>
        public static string EnumPoultrySamplePerson_Undefined {
            get {
                return ResourceManager.GetString("EnumPoultrySamplePerson_Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veterinary ähnelt.
        /// </summary>
        public static string EnumPoultrySamplePerson_Veterinary {
            get {
                return ResourceManager.GetString("EnumPoultrySamplePerson_Veterinary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Huhn ähnelt.
        /// </summary>
        public static string EnumPoultryType_Chicken {
            get {
                return ResourceManager.GetString("EnumPoultryType_Chicken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Henne ähnelt.
        /// </summary>
        public static string EnumPoultryType_Hen {
            get {
                return ResourceManager.GetString("EnumPoultryType_Hen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Andere Art ähnelt.
        /// </summary>
        public static string EnumPoultryType_Other {
            get {
                return ResourceManager.GetString("EnumPoultryType_Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuchttier Legeherkunft ähnelt.
        /// </summary>
        public static string EnumPoultryUsageReason_BreedingAnimalLayingLine {
            get {
                return ResourceManager.GetString("EnumPoultryUsageReason_BreedingAnimalLayingLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuchttier Mastherkunft ähnelt.
        /// </summary>
        public static string EnumPoultryUsageReason_BreedingAnimalMastLine {
            get {
                return ResourceManager.GetString("EnumPoultryUsageReason_BreedingAnimalMastLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Legehenne ähnelt.
        /// </summary>
        public static string EnumPoultryUsageReason_LayingHen {
            get {
                return ResourceManager.GetString("EnumPoultryUsageReason_LayingHen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mastgeflügel ähnelt.
        /// </summary>
        public static string EnumPoultryUsageReason_MastPoultry {
            get {
                return ResourceManager.GetString("EnumPoultryUsageReason_MastPoultry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Truthühner ähnelt.
        /// </summary>
        public static string EnumPoultryUsageReason_MastTurkey {
            get {
                return ResourceManager.GetString("EnumPoultryUsageReason_MastTurkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Andere Nutzung ähnelt.
        /// </summary>
        public static string EnumPoultryUsageReason_Undefined {
            get {
                return ResourceManager.GetString("EnumPoultryUsageReason_Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not Applicable ähnelt.
        /// </summary>
        public static string EnumPregnancyState_NotApplicable {
            get {
                return ResourceManager.GetString("EnumPregnancyState_NotApplicable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not defined ähnelt.
        /// </summary>
        public static string EnumPregnancyState_NotDefined {
            get {
                return ResourceManager.GetString("EnumPregnancyState_NotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not pregnant ähnelt.
        /// </summary>
        public static string EnumPregnancyState_NotPregnant {
            get {
                return ResourceManager.GetString("EnumPregnancyState_NotPregnant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Possibly Pregnant ähnelt.
        /// </summary>
        public static string EnumPregnancyState_PossiblyPregnant {
            get {
                return ResourceManager.GetString("EnumPregnancyState_PossiblyPregnant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pregnant ähnelt.
        /// </summary>
        public static string EnumPregnancyState_Pregnant {
            get {
                return ResourceManager.GetString("EnumPregnancyState_Pregnant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bewirtschaftungs-Mitverantwortlicher ähnelt.
        /// </summary>
        public static string EnumRelationshipType_CoFarmManager {
            get {
                return ResourceManager.GetString("EnumRelationshipType_CoFarmManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bewirtschaftungs-Verantwortlicher ähnelt.
        /// </summary>
        public static string EnumRelationshipType_FarmManager {
            get {
                return ResourceManager.GetString("EnumRelationshipType_FarmManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not Assigned ähnelt.
        /// </summary>
        public static string EnumRelationshipType_NotAssigned {
            get {
                return ResourceManager.GetString("EnumRelationshipType_NotAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Buchhaltung ähnelt.
        /// </summary>
        public static string EnumRole_Accountant {
            get {
                return ResourceManager.GetString("EnumRole_Accountant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Administrator ähnelt.
        /// </summary>
        public static string EnumRole_Administrator {
            get {
                return ResourceManager.GetString("EnumRole_Administrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuchtorganisation ähnelt.
        /// </summary>
        public static string EnumRole_BreedingOrganisation {
            get {
                return ResourceManager.GetString("EnumRole_BreedingOrganisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rinderpasserzeuger ähnelt.
        /// </summary>
        public static string EnumRole_CattlePassportIssuer {
            get {
                return ResourceManager.GetString("EnumRole_CattlePassportIssuer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mikrochip-Implanteur ähnelt.
        /// </summary>
        public static string EnumRole_ChipImplanter {
            get {
                return ResourceManager.GetString("EnumRole_ChipImplanter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tierhalter ähnelt.
        /// </summary>
        public static string EnumRole_Farmer {
            get {
                return ResourceManager.GetString("EnumRole_Farmer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Behörden ähnelt.
        /// </summary>
        public static string EnumRole_Government {
            get {
                return ResourceManager.GetString("EnumRole_Government", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gast ähnelt.
        /// </summary>
        public static string EnumRole_Guest {
            get {
                return ResourceManager.GetString("EnumRole_Guest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Taldara ähnelt.
        /// </summary>
        public static string EnumRole_Taldara {
            get {
                return ResourceManager.GetString("EnumRole_Taldara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Identitäts-Verifizierer ähnelt.
        /// </summary>
        public static string EnumRole_IdentityVerifier {
            get {
                return ResourceManager.GetString("EnumRole_IdentityVerifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftragnehmer ähnelt.
        /// </summary>
        public static string EnumRole_MandateTaker {
            get {
                return ResourceManager.GetString("EnumRole_MandateTaker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mitgliederorganisation ähnelt.
        /// </summary>
        public static string EnumRole_MemberOrganisation {
            get {
                return ResourceManager.GetString("EnumRole_MemberOrganisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Besitzer gemäss Verordnung ähnelt.
        /// </summary>
        public static string EnumRole_Owner {
            get {
                return ResourceManager.GetString("EnumRole_Owner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passaussteller ähnelt.
        /// </summary>
        public static string EnumRole_PassportIssuer {
            get {
                return ResourceManager.GetString("EnumRole_PassportIssuer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wissenschaftlicher Datenbadrufer ähnelt.
        /// </summary>
        public static string EnumRole_ScientificalDataRetriever {
            get {
                return ResourceManager.GetString("EnumRole_ScientificalDataRetriever", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlachthof ähnelt.
        /// </summary>
        public static string EnumRole_SlaughterHouse {
            get {
                return ResourceManager.GetString("EnumRole_SlaughterHouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlachtorganisator ähnelt.
        /// </summary>
        public static string EnumRole_SlaughterInitiator {
            get {
                return ResourceManager.GetString("EnumRole_SlaughterInitiator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System ähnelt.
        /// </summary>
        public static string EnumRole_System {
            get {
                return ResourceManager.GetString("EnumRole_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die All ähnelt.
        /// </summary>
        public static string EnumSelectionStatus_All {
            get {
                return ResourceManager.GetString("EnumSelectionStatus_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Closed ähnelt.
        /// </summary>
        public static string EnumSelectionStatus_Closed {
            get {
                return ResourceManager.GetString("EnumSelectionStatus_Closed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed ähnelt.
        /// </summary>
        public static string EnumSelectionStatus_Failed {
            get {
                return ResourceManager.GetString("EnumSelectionStatus_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ignored ähnelt.
        /// </summary>
        public static string EnumSelectionStatus_Ignored {
            get {
                return ResourceManager.GetString("EnumSelectionStatus_Ignored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pending ähnelt.
        /// </summary>
        public static string EnumSelectionStatus_Pending {
            get {
                return ResourceManager.GetString("EnumSelectionStatus_Pending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed ähnelt.
        /// </summary>
        public static string EnumSettlementStatus_Failed {
            get {
                return ResourceManager.GetString("EnumSettlementStatus_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ignored ähnelt.
        /// </summary>
        public static string EnumSettlementStatus_Ignored {
            get {
                return ResourceManager.GetString("EnumSettlementStatus_Ignored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt ähnelt.
        /// </summary>
        public static string EnumSettlementStatus_PdfCreated {
            get {
                return ResourceManager.GetString("EnumSettlementStatus_PdfCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pending ähnelt.
        /// </summary>
        public static string EnumSettlementStatus_Pending {
            get {
                return ResourceManager.GetString("EnumSettlementStatus_Pending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übergeben ähnelt.
        /// </summary>
        public static string EnumSettlementStatus_TransferedToSage {
            get {
                return ResourceManager.GetString("EnumSettlementStatus_TransferedToSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt ähnelt.
        /// </summary>
        public static string EnumSettlementStatus_XmlCreated {
            get {
                return ResourceManager.GetString("EnumSettlementStatus_XmlCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Andere ähnelt.
        /// </summary>
        public static string EnumSheepBreed_Andere {
            get {
                return ResourceManager.GetString("EnumSheepBreed_Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berrichon du Cher ähnelt.
        /// </summary>
        public static string EnumSheepBreed_Berrichon_du_Cher {
            get {
                return ResourceManager.GetString("EnumSheepBreed_Berrichon_du_Cher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Braunköpfiges Fleischschaf ähnelt.
        /// </summary>
        public static string EnumSheepBreed_Braunkoepfiges_Fleischschaf {
            get {
                return ResourceManager.GetString("EnumSheepBreed_Braunkoepfiges_Fleischschaf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bündner-Oberländer Schaf ähnelt.
        /// </summary>
        public static string EnumSheepBreed_Buendner_Oberlaender_Schaf {
            get {
                return ResourceManager.GetString("EnumSheepBreed_Buendner_Oberlaender_Schaf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Charmoise ähnelt.
        /// </summary>
        public static string EnumSheepBreed_Charmoise {
            get {
                return ResourceManager.GetString("EnumSheepBreed_Charmoise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Charollais Suisse ähnelt.
        /// </summary>
        public static string EnumSheepBreed_Charollais_Suisse {
            get {
                return ResourceManager.GetString("EnumSheepBreed_Charollais_Suisse", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
