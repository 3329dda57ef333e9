namespace VALMELIN.Localizations {
    public partial class Localized {
        
        public static string CattleRaceColor570017 {
            get {
                return ResourceManager.GetString("CattleRaceColor570017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor580015 {
            get {
                return ResourceManager.GetString("CattleRaceColor580015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor580016 {
            get {
                return ResourceManager.GetString("CattleRaceColor580016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor580017 {
            get {
                return ResourceManager.GetString("CattleRaceColor580017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor590017 {
            get {
                return ResourceManager.GetString("CattleRaceColor590017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor710015 {
            get {
                return ResourceManager.GetString("CattleRaceColor710015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor710016 {
            get {
                return ResourceManager.GetString("CattleRaceColor710016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor710017 {
            get {
                return ResourceManager.GetString("CattleRaceColor710017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor720015 {
            get {
                return ResourceManager.GetString("CattleRaceColor720015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor720016 {
            get {
                return ResourceManager.GetString("CattleRaceColor720016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor720017 {
            get {
                return ResourceManager.GetString("CattleRaceColor720017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor730015 {
            get {
                return ResourceManager.GetString("CattleRaceColor730015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor730016 {
            get {
                return ResourceManager.GetString("CattleRaceColor730016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor730017 {
            get {
                return ResourceManager.GetString("CattleRaceColor730017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor740015 {
            get {
                return ResourceManager.GetString("CattleRaceColor740015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor740016 {
            get {
                return ResourceManager.GetString("CattleRaceColor740016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor740017 {
            get {
                return ResourceManager.GetString("CattleRaceColor740017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor780015 {
            get {
                return ResourceManager.GetString("CattleRaceColor780015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor780016 {
            get {
                return ResourceManager.GetString("CattleRaceColor780016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor780017 {
            get {
                return ResourceManager.GetString("CattleRaceColor780017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor800015 {
            get {
                return ResourceManager.GetString("CattleRaceColor800015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor800016 {
            get {
                return ResourceManager.GetString("CattleRaceColor800016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor800017 {
            get {
                return ResourceManager.GetString("CattleRaceColor800017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor810015 {
            get {
                return ResourceManager.GetString("CattleRaceColor810015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor810016 {
            get {
                return ResourceManager.GetString("CattleRaceColor810016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor810017 {
            get {
                return ResourceManager.GetString("CattleRaceColor810017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor820015 {
            get {
                return ResourceManager.GetString("CattleRaceColor820015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor820016 {
            get {
                return ResourceManager.GetString("CattleRaceColor820016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor820017 {
            get {
                return ResourceManager.GetString("CattleRaceColor820017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor830015 {
            get {
                return ResourceManager.GetString("CattleRaceColor830015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor830016 {
            get {
                return ResourceManager.GetString("CattleRaceColor830016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor830017 {
            get {
                return ResourceManager.GetString("CattleRaceColor830017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor840015 {
            get {
                return ResourceManager.GetString("CattleRaceColor840015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor840016 {
            get {
                return ResourceManager.GetString("CattleRaceColor840016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor840017 {
            get {
                return ResourceManager.GetString("CattleRaceColor840017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor870015 {
            get {
                return ResourceManager.GetString("CattleRaceColor870015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor870016 {
            get {
                return ResourceManager.GetString("CattleRaceColor870016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor870017 {
            get {
                return ResourceManager.GetString("CattleRaceColor870017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor880015 {
            get {
                return ResourceManager.GetString("CattleRaceColor880015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor880016 {
            get {
                return ResourceManager.GetString("CattleRaceColor880016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor880017 {
            get {
                return ResourceManager.GetString("CattleRaceColor880017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor890015 {
            get {
                return ResourceManager.GetString("CattleRaceColor890015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor890016 {
            get {
                return ResourceManager.GetString("CattleRaceColor890016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor890017 {
            get {
                return ResourceManager.GetString("CattleRaceColor890017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor900015 {
            get {
                return ResourceManager.GetString("CattleRaceColor900015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor900016 {
            get {
                return ResourceManager.GetString("CattleRaceColor900016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor900017 {
            get {
                return ResourceManager.GetString("CattleRaceColor900017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910015 {
            get {
                return ResourceManager.GetString("CattleRaceColor910015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910016 {
            get {
                return ResourceManager.GetString("CattleRaceColor910016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910017 {
            get {
                return ResourceManager.GetString("CattleRaceColor910017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920015 {
            get {
                return ResourceManager.GetString("CattleRaceColor920015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920016 {
            get {
                return ResourceManager.GetString("CattleRaceColor920016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920017 {
            get {
                return ResourceManager.GetString("CattleRaceColor920017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930015 {
            get {
                return ResourceManager.GetString("CattleRaceColor930015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930016 {
            get {
                return ResourceManager.GetString("CattleRaceColor930016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930017 {
            get {
                return ResourceManager.GetString("CattleRaceColor930017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940015 {
            get {
                return ResourceManager.GetString("CattleRaceColor940015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940016 {
            get {
                return ResourceManager.GetString("CattleRaceColor940016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940017 {
            get {
                return ResourceManager.GetString("CattleRaceColor940017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950015 {
            get {
                return ResourceManager.GetString("CattleRaceColor950015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950016 {
            get {
                return ResourceManager.GetString("CattleRaceColor950016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950017 {
            get {
                return ResourceManager.GetString("CattleRaceColor950017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990015 {
            get {
                return ResourceManager.GetString("CattleRaceColor990015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990016 {
            get {
                return ResourceManager.GetString("CattleRaceColor990016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990017 {
            get {
                return ResourceManager.GetString("CattleRaceColor990017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030000 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030001 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030002 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030003 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030004 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030005 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030006 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030007 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030008 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030009 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030010 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030011 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030012 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030013 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030014 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030015 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030016 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030017 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1030099 {
            get {
                return ResourceManager.GetString("CattleRaceColor1030099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040000 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040001 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040002 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040003 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040004 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040005 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040006 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040007 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040008 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040009 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040010 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040011 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040012 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040013 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040014 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040015 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040015", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040016 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040016", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040017 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040017", resourceCulture);
            }
        }
        
        public static string CattleRaceColor1040099 {
            get {
                return ResourceManager.GetString("CattleRaceColor1040099", resourceCulture);
            }
        }
        
        public static string CattleRace104 {
            get {
                return ResourceManager.GetString("CattleRace104", resourceCulture);
            }
        }
        
        public static string titleOAuthLogin {
            get {
                return ResourceManager.GetString("titleOAuthLogin", resourceCulture);
            }
        }
        
        public static string lblOAuthName {
            get {
                return ResourceManager.GetString("lblOAuthName", resourceCulture);
            }
        }
        
        public static string lblSelectValmelinNumber {
            get {
                return ResourceManager.GetString("lblSelectValmelinNumber", resourceCulture);
            }
        }
        
        public static string btnLogin {
            get {
                return ResourceManager.GetString("btnLogin", resourceCulture);
            }
        }
        
        public static string btnLogout {
            get {
                return ResourceManager.GetString("btnLogout", resourceCulture);
            }
        }
        
        public static string msgWantToUseOldAnimalTracing {
            get {
                return ResourceManager.GetString("msgWantToUseOldAnimalTracing", resourceCulture);
            }
        }
        
        public static string btnOAuthLogin {
            get {
                return ResourceManager.GetString("btnOAuthLogin", resourceCulture);
            }
        }
        
        public static string titleValmelinNumberSelection {
            get {
                return ResourceManager.GetString("titleValmelinNumberSelection", resourceCulture);
            }
        }
        
        public static string msgWarningLoginRequired {
            get {
                return ResourceManager.GetString("msgWarningLoginRequired", resourceCulture);
            }
        }
        
        public static string btnYardSlaughterNotification {
            get {
                return ResourceManager.GetString("btnYardSlaughterNotification", resourceCulture);
            }
        }
        
        public static string titleYardSlaughterNotification {
            get {
                return ResourceManager.GetString("titleYardSlaughterNotification", resourceCulture);
            }
        }
        
        public static string lblSlaughterDate {
            get {
                return ResourceManager.GetString("lblSlaughterDate", resourceCulture);
            }
        }
        
        public static string lblSelectSlaughterEarTagNumber {
            get {
                return ResourceManager.GetString("lblSelectSlaughterEarTagNumber", resourceCulture);
            }
        }
        
        public static string btnSubmitYardSlaughterNotification {
            get {
                return ResourceManager.GetString("btnSubmitYardSlaughterNotification", resourceCulture);
            }
        }
        
        public static string titleCattleBatchArrivalNotification {
            get {
                return ResourceManager.GetString("titleCattleBatchArrivalNotification", resourceCulture);
            }
        }
        
        public static string lblCattleBatchArrivalDate {
            get {
                return ResourceManager.GetString("lblCattleBatchArrivalDate", resourceCulture);
            }
        }
        
        public static string lblCattleBatchArrivalOriginHusbandry {
            get {
                return ResourceManager.GetString("lblCattleBatchArrivalOriginHusbandry", resourceCulture);
            }
        }
        
        public static string lblCattleBatchArrivalCattleList {
            get {
                return ResourceManager.GetString("lblCattleBatchArrivalCattleList", resourceCulture);
            }
        }
        
        public static string lblCattleBatchArrivalShowCattleList {
            get {
                return ResourceManager.GetString("lblCattleBatchArrivalShowCattleList", resourceCulture);
            }
        }
        
        public static string btnSubmitCattleBatchArrivalNotification {
            get {
                return ResourceManager.GetString("btnSubmitCattleBatchArrivalNotification", resourceCulture);
            }
        }
        
        public static string CattleRaceDN {
            get {
                return ResourceManager.GetString("CattleRaceDN", resourceCulture);
            }
        }
        
        public static string CattleRaceDSN {
            get {
                return ResourceManager.GetString("CattleRaceDSN", resourceCulture);
            }
        }
        
        public static string CattleRaceSK {
            get {
                return ResourceManager.GetString("CattleRaceSK", resourceCulture);
            }
        }
        
        public static string CattleRaceVW {
            get {
                return ResourceManager.GetString("CattleRaceVW", resourceCulture);
            }
        }
    }
}
