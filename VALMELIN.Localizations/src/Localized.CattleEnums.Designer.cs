namespace VALMELIN.Localizations {
    public partial class Localized {
        
        public static string CattleRaceColor900011 {
            get {
                return ResourceManager.GetString("CattleRaceColor900011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor900012 {
            get {
                return ResourceManager.GetString("CattleRaceColor900012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor900013 {
            get {
                return ResourceManager.GetString("CattleRaceColor900013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor900014 {
            get {
                return ResourceManager.GetString("CattleRaceColor900014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor900099 {
            get {
                return ResourceManager.GetString("CattleRaceColor900099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910000 {
            get {
                return ResourceManager.GetString("CattleRaceColor910000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910001 {
            get {
                return ResourceManager.GetString("CattleRaceColor910001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910002 {
            get {
                return ResourceManager.GetString("CattleRaceColor910002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910003 {
            get {
                return ResourceManager.GetString("CattleRaceColor910003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910004 {
            get {
                return ResourceManager.GetString("CattleRaceColor910004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910005 {
            get {
                return ResourceManager.GetString("CattleRaceColor910005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910006 {
            get {
                return ResourceManager.GetString("CattleRaceColor910006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910007 {
            get {
                return ResourceManager.GetString("CattleRaceColor910007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910008 {
            get {
                return ResourceManager.GetString("CattleRaceColor910008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910009 {
            get {
                return ResourceManager.GetString("CattleRaceColor910009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910010 {
            get {
                return ResourceManager.GetString("CattleRaceColor910010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910011 {
            get {
                return ResourceManager.GetString("CattleRaceColor910011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910012 {
            get {
                return ResourceManager.GetString("CattleRaceColor910012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910013 {
            get {
                return ResourceManager.GetString("CattleRaceColor910013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910014 {
            get {
                return ResourceManager.GetString("CattleRaceColor910014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor910099 {
            get {
                return ResourceManager.GetString("CattleRaceColor910099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920000 {
            get {
                return ResourceManager.GetString("CattleRaceColor920000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920001 {
            get {
                return ResourceManager.GetString("CattleRaceColor920001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920002 {
            get {
                return ResourceManager.GetString("CattleRaceColor920002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920003 {
            get {
                return ResourceManager.GetString("CattleRaceColor920003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920004 {
            get {
                return ResourceManager.GetString("CattleRaceColor920004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920005 {
            get {
                return ResourceManager.GetString("CattleRaceColor920005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920006 {
            get {
                return ResourceManager.GetString("CattleRaceColor920006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920007 {
            get {
                return ResourceManager.GetString("CattleRaceColor920007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920008 {
            get {
                return ResourceManager.GetString("CattleRaceColor920008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920009 {
            get {
                return ResourceManager.GetString("CattleRaceColor920009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920010 {
            get {
                return ResourceManager.GetString("CattleRaceColor920010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920011 {
            get {
                return ResourceManager.GetString("CattleRaceColor920011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920012 {
            get {
                return ResourceManager.GetString("CattleRaceColor920012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920013 {
            get {
                return ResourceManager.GetString("CattleRaceColor920013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920014 {
            get {
                return ResourceManager.GetString("CattleRaceColor920014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor920099 {
            get {
                return ResourceManager.GetString("CattleRaceColor920099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930000 {
            get {
                return ResourceManager.GetString("CattleRaceColor930000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930001 {
            get {
                return ResourceManager.GetString("CattleRaceColor930001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930002 {
            get {
                return ResourceManager.GetString("CattleRaceColor930002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930003 {
            get {
                return ResourceManager.GetString("CattleRaceColor930003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930004 {
            get {
                return ResourceManager.GetString("CattleRaceColor930004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930005 {
            get {
                return ResourceManager.GetString("CattleRaceColor930005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930006 {
            get {
                return ResourceManager.GetString("CattleRaceColor930006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930007 {
            get {
                return ResourceManager.GetString("CattleRaceColor930007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930008 {
            get {
                return ResourceManager.GetString("CattleRaceColor930008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930009 {
            get {
                return ResourceManager.GetString("CattleRaceColor930009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930010 {
            get {
                return ResourceManager.GetString("CattleRaceColor930010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930011 {
            get {
                return ResourceManager.GetString("CattleRaceColor930011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930012 {
            get {
                return ResourceManager.GetString("CattleRaceColor930012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930013 {
            get {
                return ResourceManager.GetString("CattleRaceColor930013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930014 {
            get {
                return ResourceManager.GetString("CattleRaceColor930014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor930099 {
            get {
                return ResourceManager.GetString("CattleRaceColor930099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940000 {
            get {
                return ResourceManager.GetString("CattleRaceColor940000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940001 {
            get {
                return ResourceManager.GetString("CattleRaceColor940001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940002 {
            get {
                return ResourceManager.GetString("CattleRaceColor940002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940003 {
            get {
                return ResourceManager.GetString("CattleRaceColor940003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940004 {
            get {
                return ResourceManager.GetString("CattleRaceColor940004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940005 {
            get {
                return ResourceManager.GetString("CattleRaceColor940005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940006 {
            get {
                return ResourceManager.GetString("CattleRaceColor940006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940007 {
            get {
                return ResourceManager.GetString("CattleRaceColor940007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940008 {
            get {
                return ResourceManager.GetString("CattleRaceColor940008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940009 {
            get {
                return ResourceManager.GetString("CattleRaceColor940009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940010 {
            get {
                return ResourceManager.GetString("CattleRaceColor940010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940011 {
            get {
                return ResourceManager.GetString("CattleRaceColor940011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940012 {
            get {
                return ResourceManager.GetString("CattleRaceColor940012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940013 {
            get {
                return ResourceManager.GetString("CattleRaceColor940013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940014 {
            get {
                return ResourceManager.GetString("CattleRaceColor940014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor940099 {
            get {
                return ResourceManager.GetString("CattleRaceColor940099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950000 {
            get {
                return ResourceManager.GetString("CattleRaceColor950000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950001 {
            get {
                return ResourceManager.GetString("CattleRaceColor950001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950002 {
            get {
                return ResourceManager.GetString("CattleRaceColor950002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950003 {
            get {
                return ResourceManager.GetString("CattleRaceColor950003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950004 {
            get {
                return ResourceManager.GetString("CattleRaceColor950004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950005 {
            get {
                return ResourceManager.GetString("CattleRaceColor950005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950006 {
            get {
                return ResourceManager.GetString("CattleRaceColor950006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950007 {
            get {
                return ResourceManager.GetString("CattleRaceColor950007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950008 {
            get {
                return ResourceManager.GetString("CattleRaceColor950008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950009 {
            get {
                return ResourceManager.GetString("CattleRaceColor950009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950010 {
            get {
                return ResourceManager.GetString("CattleRaceColor950010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950011 {
            get {
                return ResourceManager.GetString("CattleRaceColor950011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950012 {
            get {
                return ResourceManager.GetString("CattleRaceColor950012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950013 {
            get {
                return ResourceManager.GetString("CattleRaceColor950013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950014 {
            get {
                return ResourceManager.GetString("CattleRaceColor950014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor950099 {
            get {
                return ResourceManager.GetString("CattleRaceColor950099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor960010 {
            get {
                return ResourceManager.GetString("CattleRaceColor960010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor960011 {
            get {
                return ResourceManager.GetString("CattleRaceColor960011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990000 {
            get {
                return ResourceManager.GetString("CattleRaceColor990000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990001 {
            get {
                return ResourceManager.GetString("CattleRaceColor990001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990002 {
            get {
                return ResourceManager.GetString("CattleRaceColor990002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990003 {
            get {
                return ResourceManager.GetString("CattleRaceColor990003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990004 {
            get {
                return ResourceManager.GetString("CattleRaceColor990004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990005 {
            get {
                return ResourceManager.GetString("CattleRaceColor990005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990006 {
            get {
                return ResourceManager.GetString("CattleRaceColor990006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990007 {
            get {
                return ResourceManager.GetString("CattleRaceColor990007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990008 {
            get {
                return ResourceManager.GetString("CattleRaceColor990008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990009 {
            get {
                return ResourceManager.GetString("CattleRaceColor990009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990010 {
            get {
                return ResourceManager.GetString("CattleRaceColor990010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990011 {
            get {
                return ResourceManager.GetString("CattleRaceColor990011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990012 {
            get {
                return ResourceManager.GetString("CattleRaceColor990012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990013 {
            get {
                return ResourceManager.GetString("CattleRaceColor990013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990014 {
            get {
                return ResourceManager.GetString("CattleRaceColor990014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor990099 {
            get {
                return ResourceManager.GetString("CattleRaceColor990099", resourceCulture);
            }
        }
        
        public static string CattleRace0 {
            get {
                return ResourceManager.GetString("CattleRace0", resourceCulture);
            }
        }
        
        public static string CattleRace1 {
            get {
                return ResourceManager.GetString("CattleRace1", resourceCulture);
            }
        }
        
        public static string CattleRace2 {
            get {
                return ResourceManager.GetString("CattleRace2", resourceCulture);
            }
        }
        
        public static string CattleRace3 {
            get {
                return ResourceManager.GetString("CattleRace3", resourceCulture);
            }
        }
        
        public static string CattleRace4 {
            get {
                return ResourceManager.GetString("CattleRace4", resourceCulture);
            }
        }
        
        public static string CattleRace5 {
            get {
                return ResourceManager.GetString("CattleRace5", resourceCulture);
            }
        }
        
        public static string CattleRace6 {
            get {
                return ResourceManager.GetString("CattleRace6", resourceCulture);
            }
        }
        
        public static string CattleRace7 {
            get {
                return ResourceManager.GetString("CattleRace7", resourceCulture);
            }
        }
        
        public static string CattleRace14 {
            get {
                return ResourceManager.GetString("CattleRace14", resourceCulture);
            }
        }
        
        public static string CattleRace21 {
            get {
                return ResourceManager.GetString("CattleRace21", resourceCulture);
            }
        }
        
        public static string CattleRace22 {
            get {
                return ResourceManager.GetString("CattleRace22", resourceCulture);
            }
        }
        
        public static string CattleRace23 {
            get {
                return ResourceManager.GetString("CattleRace23", resourceCulture);
            }
        }
        
        public static string CattleRace24 {
            get {
                return ResourceManager.GetString("CattleRace24", resourceCulture);
            }
        }
        
        public static string CattleRace25 {
            get {
                return ResourceManager.GetString("CattleRace25", resourceCulture);
            }
        }
        
        public static string CattleRace26 {
            get {
                return ResourceManager.GetString("CattleRace26", resourceCulture);
            }
        }
        
        public static string CattleRace27 {
            get {
                return ResourceManager.GetString("CattleRace27", resourceCulture);
            }
        }
        
        public static string CattleRace28 {
            get {
                return ResourceManager.GetString("CattleRace28", resourceCulture);
            }
        }
        
        public static string CattleRace29 {
            get {
                return ResourceManager.GetString("CattleRace29", resourceCulture);
            }
        }
        
        public static string CattleRace31 {
            get {
                return ResourceManager.GetString("CattleRace31", resourceCulture);
            }
        }
        
        public static string CattleRace32 {
            get {
                return ResourceManager.GetString("CattleRace32", resourceCulture);
            }
        }
        
        public static string CattleRace33 {
            get {
                return ResourceManager.GetString("CattleRace33", resourceCulture);
            }
        }
        
        public static string CattleRace34 {
            get {
                return ResourceManager.GetString("CattleRace34", resourceCulture);
            }
        }
        
        public static string CattleRace35 {
            get {
                return ResourceManager.GetString("CattleRace35", resourceCulture);
            }
        }
        
        public static string CattleRace42 {
            get {
                return ResourceManager.GetString("CattleRace42", resourceCulture);
            }
        }
        
        public static string CattleRace43 {
            get {
                return ResourceManager.GetString("CattleRace43", resourceCulture);
            }
        }
        
        public static string CattleRace45 {
            get {
                return ResourceManager.GetString("CattleRace45", resourceCulture);
            }
        }
        
        public static string CattleRace47 {
            get {
                return ResourceManager.GetString("CattleRace47", resourceCulture);
            }
        }
        
        public static string CattleRace48 {
            get {
                return ResourceManager.GetString("CattleRace48", resourceCulture);
            }
        }
        
        public static string CattleRace49 {
            get {
                return ResourceManager.GetString("CattleRace49", resourceCulture);
            }
        }
        
        public static string CattleRace50 {
            get {
                return ResourceManager.GetString("CattleRace50", resourceCulture);
            }
        }
        
        public static string CattleRace51 {
            get {
                return ResourceManager.GetString("CattleRace51", resourceCulture);
            }
        }
        
        public static string CattleRace52 {
            get {
                return ResourceManager.GetString("CattleRace52", resourceCulture);
            }
        }
        
        public static string CattleRace53 {
            get {
                return ResourceManager.GetString("CattleRace53", resourceCulture);
            }
        }
        
        public static string CattleRace54 {
            get {
                return ResourceManager.GetString("CattleRace54", resourceCulture);
            }
        }
        
        public static string CattleRace55 {
            get {
                return ResourceManager.GetString("CattleRace55", resourceCulture);
            }
        }
        
        public static string CattleRace56 {
            get {
                return ResourceManager.GetString("CattleRace56", resourceCulture);
            }
        }
        
        public static string CattleRace57 {
            get {
                return ResourceManager.GetString("CattleRace57", resourceCulture);
            }
        }
        
        public static string CattleRace58 {
            get {
                return ResourceManager.GetString("CattleRace58", resourceCulture);
            }
        }
        
        public static string CattleRace59 {
            get {
                return ResourceManager.GetString("CattleRace59", resourceCulture);
            }
        }
        
        public static string CattleRace71 {
            get {
                return ResourceManager.GetString("CattleRace71", resourceCulture);
            }
        }
        
        public static string CattleRace72 {
            get {
                return ResourceManager.GetString("CattleRace72", resourceCulture);
            }
        }
        
        public static string CattleRace73 {
            get {
                return ResourceManager.GetString("CattleRace73", resourceCulture);
            }
        }
        
        public static string CattleRace74 {
            get {
                return ResourceManager.GetString("CattleRace74", resourceCulture);
            }
        }
        
        public static string CattleRace78 {
            get {
                return ResourceManager.GetString("CattleRace78", resourceCulture);
            }
        }
        
        public static string CattleRace80 {
            get {
                return ResourceManager.GetString("CattleRace80", resourceCulture);
            }
        }
        
        public static string CattleRace81 {
            get {
                return ResourceManager.GetString("CattleRace81", resourceCulture);
            }
        }
        
        public static string CattleRace82 {
            get {
                return ResourceManager.GetString("CattleRace82", resourceCulture);
            }
        }
        
        public static string CattleRace83 {
            get {
                return ResourceManager.GetString("CattleRace83", resourceCulture);
            }
        }
        
        public static string CattleRace84 {
            get {
                return ResourceManager.GetString("CattleRace84", resourceCulture);
            }
        }
        
        public static string CattleRace87 {
            get {
                return ResourceManager.GetString("CattleRace87", resourceCulture);
            }
        }
        
        public static string CattleRace88 {
            get {
                return ResourceManager.GetString("CattleRace88", resourceCulture);
            }
        }
        
        public static string CattleRace89 {
            get {
                return ResourceManager.GetString("CattleRace89", resourceCulture);
            }
        }
        
        public static string CattleRace90 {
            get {
                return ResourceManager.GetString("CattleRace90", resourceCulture);
            }
        }
        
        public static string CattleRace91 {
            get {
                return ResourceManager.GetString("CattleRace91", resourceCulture);
            }
        }
        
        public static string CattleRace92 {
            get {
                return ResourceManager.GetString("CattleRace92", resourceCulture);
            }
        }
        
        public static string CattleRace93 {
            get {
                return ResourceManager.GetString("CattleRace93", resourceCulture);
            }
        }
        
        public static string CattleRace94 {
            get {
                return ResourceManager.GetString("CattleRace94", resourceCulture);
            }
        }
        
        public static string CattleRace95 {
            get {
                return ResourceManager.GetString("CattleRace95", resourceCulture);
            }
        }
        
        public static string CattleRace96 {
            get {
                return ResourceManager.GetString("CattleRace96", resourceCulture);
            }
        }
        
        public static string CattleRace99 {
            get {
                return ResourceManager.GetString("CattleRace99", resourceCulture);
            }
        }
        
        public static string CattleRace100 {
            get {
                return ResourceManager.GetString("CattleRace100", resourceCulture);
            }
        }
        
        public static string CattleHistoryState0 {
            get {
                return ResourceManager.GetString("CattleHistoryState0", resourceCulture);
            }
        }
        
        public static string CattleHistoryState1 {
            get {
                return ResourceManager.GetString("CattleHistoryState1", resourceCulture);
            }
        }
        
        public static string CattleHistoryState2 {
            get {
                return ResourceManager.GetString("CattleHistoryState2", resourceCulture);
            }
        }
        
        public static string CattleHistoryState3 {
            get {
                return ResourceManager.GetString("CattleHistoryState3", resourceCulture);
            }
        }
        
        public static string CattleStayState0 {
            get {
                return ResourceManager.GetString("CattleStayState0", resourceCulture);
            }
        }
        
        public static string CattleStayState1 {
            get {
                return ResourceManager.GetString("CattleStayState1", resourceCulture);
            }
        }
        
        public static string CattleStayState2 {
            get {
                return ResourceManager.GetString("CattleStayState2", resourceCulture);
            }
        }
        
        public static string CattleStayState4 {
            get {
                return ResourceManager.GetString("CattleStayState4", resourceCulture);
            }
        }
        
        public static string CattleStayState6 {
            get {
                return ResourceManager.GetString("CattleStayState6", resourceCulture);
            }
        }
        
        public static string CattleStayState8 {
            get {
                return ResourceManager.GetString("CattleStayState8", resourceCulture);
            }
        }
        
        public static string CattleStayState12 {
            get {
                return ResourceManager.GetString("CattleStayState12", resourceCulture);
            }
        }
        
        public static string CattleStayState16 {
            get {
                return ResourceManager.GetString("CattleStayState16", resourceCulture);
            }
        }
        
        public static string CattleStayState18 {
            get {
                return ResourceManager.GetString("CattleStayState18", resourceCulture);
            }
        }
        
        public static string CattleStayState20 {
            get {
                return ResourceManager.GetString("CattleStayState20", resourceCulture);
            }
        }
        
        public static string CattleStayState22 {
            get {
                return ResourceManager.GetString("CattleStayState22", resourceCulture);
            }
        }
        
        public static string CattleStayState32 {
            get {
                return ResourceManager.GetString("CattleStayState32", resourceCulture);
            }
        }
        
        public static string CattleStayState36 {
            get {
                return ResourceManager.GetString("CattleStayState36", resourceCulture);
            }
        }
        
        public static string CattleStayState64 {
            get {
                return ResourceManager.GetString("CattleStayState64", resourceCulture);
            }
        }
        
        public static string CattleStayState68 {
            get {
                return ResourceManager.GetString("CattleStayState68", resourceCulture);
            }
        }
        
        public static string CattleStayState128 {
            get {
                return ResourceManager.GetString("CattleStayState128", resourceCulture);
            }
        }
        
        public static string CattleStayState130 {
            get {
                return ResourceManager.GetString("CattleStayState130", resourceCulture);
            }
        }
        
        public static string CattleStayState132 {
            get {
                return ResourceManager.GetString("CattleStayState132", resourceCulture);
            }
        }
        
        public static string CattleStayState134 {
            get {
                return ResourceManager.GetString("CattleStayState134", resourceCulture);
            }
        }
        
        public static string CattleStayState256 {
            get {
                return ResourceManager.GetString("CattleStayState256", resourceCulture);
            }
        }
        
        public static string CattleStayState258 {
            get {
                return ResourceManager.GetString("CattleStayState258", resourceCulture);
            }
        }
        
        public static string CattleStayState260 {
            get {
                return ResourceManager.GetString("CattleStayState260", resourceCulture);
            }
        }
        
        public static string CattleStayState262 {
            get {
                return ResourceManager.GetString("CattleStayState262", resourceCulture);
            }
        }
        
        public static string CattleStayState512 {
            get {
                return ResourceManager.GetString("CattleStayState512", resourceCulture);
            }
        }
        
        public static string CattleStayState516 {
            get {
                return ResourceManager.GetString("CattleStayState516", resourceCulture);
            }
        }
        
        public static string CattleStayState1024 {
            get {
                return ResourceManager.GetString("CattleStayState1024", resourceCulture);
            }
        }
        
        public static string CattleStayState1028 {
            get {
                return ResourceManager.GetString("CattleStayState1028", resourceCulture);
            }
        }
        
        public static string CattleNotificationType1 {
            get {
                return ResourceManager.GetString("CattleNotificationType1", resourceCulture);
            }
        }
        
        public static string CattleNotificationType2 {
            get {
                return ResourceManager.GetString("CattleNotificationType2", resourceCulture);
            }
        }
        
        public static string CattleNotificationType3 {
            get {
                return ResourceManager.GetString("CattleNotificationType3", resourceCulture);
            }
        }
        
        public static string CattleNotificationType4 {
            get {
                return ResourceManager.GetString("CattleNotificationType4", resourceCulture);
            }
        }
        
        public static string CattleNotificationType5 {
            get {
                return ResourceManager.GetString("CattleNotificationType5", resourceCulture);
            }
        }
        
        public static string CattleNotificationType6 {
            get {
                return ResourceManager.GetString("CattleNotificationType6", resourceCulture);
            }
        }
        
        public static string CattleNotificationType7 {
            get {
                return ResourceManager.GetString("CattleNotificationType7", resourceCulture);
            }
        }
        
        public static string CattleNotificationType8 {
            get {
                return ResourceManager.GetString("CattleNotificationType8", resourceCulture);
            }
        }
        
        public static string CattleNotificationType9 {
            get {
                return ResourceManager.GetString("CattleNotificationType9", resourceCulture);
            }
        }
        
        public static string CattleNotificationType10 {
            get {
                return ResourceManager.GetString("CattleNotificationType10", resourceCulture);
            }
        }
        
        public static string CattleNotificationType11 {
            get {
                return ResourceManager.GetString("CattleNotificationType11", resourceCulture);
            }
        }
        
        public static string CattleNotificationType12 {
            get {
                return ResourceManager.GetString("CattleNotificationType12", resourceCulture);
            }
        }
        
        public static string CattleNotificationType13 {
            get {
                return ResourceManager.GetString("CattleNotificationType13", resourceCulture);
            }
        }
        
        public static string CattleNotificationType14 {
            get {
                return ResourceManager.GetString("CattleNotificationType14", resourceCulture);
            }
        }
        
        public static string CattleNotificationType15 {
            get {
                return ResourceManager.GetString("CattleNotificationType15", resourceCulture);
            }
        }
        
        public static string CattleNotificationType16 {
            get {
                return ResourceManager.GetString("CattleNotificationType16", resourceCulture);
            }
        }
        
        public static string CattleNotificationType17 {
            get {
                return ResourceManager.GetString("CattleNotificationType17", resourceCulture);
            }
        }
        
        public static string Gender1 {
            get {
                return ResourceManager.GetString("Gender1", resourceCulture);
            }
        }
        
        public static string Gender2 {
            get {
                return ResourceManager.GetString("Gender2", resourceCulture);
            }
        }
        
        public static string CattleBreedingOrganisation37 {
            get {
                return ResourceManager.GetString("CattleBreedingOrganisation37", resourceCulture);
            }
        }
        
        public static string CattleBreedingOrganisation38 {
            get {
                return ResourceManager.GetString("CattleBreedingOrganisation38", resourceCulture);
            }
        }
        
        public static string CattleBreedingOrganisation39 {
            get {
                return ResourceManager.GetString("CattleBreedingOrganisation39", resourceCulture);
            }
        }
        
        public static string CattleBreedingOrganisation40 {
            get {
                return ResourceManager.GetString("CattleBreedingOrganisation40", resourceCulture);
            }
        }
        
        public static string CattleBreedingOrganisation41 {
            get {
                return ResourceManager.GetString("CattleBreedingOrganisation41", resourceCulture);
            }
        }
        
        public static string CattleBreedingOrganisation43 {
            get {
                return ResourceManager.GetString("CattleBreedingOrganisation43", resourceCulture);
            }
        }
        
        public static string CattleBreedingOrganisation44 {
            get {
                return ResourceManager.GetString("CattleBreedingOrganisation44", resourceCulture);
            }
        }
        
        public static string CattleBreedingOrganisation46 {
            get {
                return ResourceManager.GetString("CattleBreedingOrganisation46", resourceCulture);
            }
        }
        
        public static string BirthProcess1 {
            get {
                return ResourceManager.GetString("BirthProcess1", resourceCulture);
            }
        }
        
        public static string BirthProcess2 {
            get {
                return ResourceManager.GetString("BirthProcess2", resourceCulture);
            }
        }
        
        public static string BirthProcess3 {
            get {
                return ResourceManager.GetString("BirthProcess3", resourceCulture);
            }
        }
        
        public static string BirthProcess4 {
            get {
                return ResourceManager.GetString("BirthProcess4", resourceCulture);
            }
        }
        
        public static string LeavingReason1 {
            get {
                return ResourceManager.GetString("LeavingReason1", resourceCulture);
            }
        }
        
        public static string LeavingReason2 {
            get {
                return ResourceManager.GetString("LeavingReason2", resourceCulture);
            }
        }
        
        public static string LeavingReason3 {
            get {
                return ResourceManager.GetString("LeavingReason3", resourceCulture);
            }
        }
        
        public static string LeavingReason4 {
            get {
                return ResourceManager.GetString("LeavingReason4", resourceCulture);
            }
        }
        
        public static string LeavingReason5 {
            get {
                return ResourceManager.GetString("LeavingReason5", resourceCulture);
            }
        }
        
        public static string AnimalListSortType0 {
            get {
                return ResourceManager.GetString("AnimalListSortType0", resourceCulture);
            }
        }
        
        public static string AnimalListSortType1 {
            get {
                return ResourceManager.GetString("AnimalListSortType1", resourceCulture);
            }
        }
        
        public static string AnimalListSortType2 {
            get {
                return ResourceManager.GetString("AnimalListSortType2", resourceCulture);
            }
        }
        
        public static string msgTitleInvalidInput {
            get {
                return ResourceManager.GetString("msgTitleInvalidInput", resourceCulture);
            }
        }
    }
}
