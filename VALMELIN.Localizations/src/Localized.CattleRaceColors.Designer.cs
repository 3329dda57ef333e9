namespace VALMELIN.Localizations {
    public partial class Localized {
        
        public static string CattleRaceColor230000 {
            get {
                return ResourceManager.GetString("CattleRaceColor230000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230001 {
            get {
                return ResourceManager.GetString("CattleRaceColor230001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230002 {
            get {
                return ResourceManager.GetString("CattleRaceColor230002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230003 {
            get {
                return ResourceManager.GetString("CattleRaceColor230003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230004 {
            get {
                return ResourceManager.GetString("CattleRaceColor230004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230005 {
            get {
                return ResourceManager.GetString("CattleRaceColor230005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230006 {
            get {
                return ResourceManager.GetString("CattleRaceColor230006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230007 {
            get {
                return ResourceManager.GetString("CattleRaceColor230007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230008 {
            get {
                return ResourceManager.GetString("CattleRaceColor230008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230009 {
            get {
                return ResourceManager.GetString("CattleRaceColor230009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230010 {
            get {
                return ResourceManager.GetString("CattleRaceColor230010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230011 {
            get {
                return ResourceManager.GetString("CattleRaceColor230011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230012 {
            get {
                return ResourceManager.GetString("CattleRaceColor230012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230013 {
            get {
                return ResourceManager.GetString("CattleRaceColor230013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230014 {
            get {
                return ResourceManager.GetString("CattleRaceColor230014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor230099 {
            get {
                return ResourceManager.GetString("CattleRaceColor230099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240000 {
            get {
                return ResourceManager.GetString("CattleRaceColor240000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240001 {
            get {
                return ResourceManager.GetString("CattleRaceColor240001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240002 {
            get {
                return ResourceManager.GetString("CattleRaceColor240002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240003 {
            get {
                return ResourceManager.GetString("CattleRaceColor240003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240004 {
            get {
                return ResourceManager.GetString("CattleRaceColor240004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240005 {
            get {
                return ResourceManager.GetString("CattleRaceColor240005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240006 {
            get {
                return ResourceManager.GetString("CattleRaceColor240006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240007 {
            get {
                return ResourceManager.GetString("CattleRaceColor240007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240008 {
            get {
                return ResourceManager.GetString("CattleRaceColor240008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240009 {
            get {
                return ResourceManager.GetString("CattleRaceColor240009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240010 {
            get {
                return ResourceManager.GetString("CattleRaceColor240010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240011 {
            get {
                return ResourceManager.GetString("CattleRaceColor240011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240012 {
            get {
                return ResourceManager.GetString("CattleRaceColor240012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240013 {
            get {
                return ResourceManager.GetString("CattleRaceColor240013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240014 {
            get {
                return ResourceManager.GetString("CattleRaceColor240014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor240099 {
            get {
                return ResourceManager.GetString("CattleRaceColor240099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250000 {
            get {
                return ResourceManager.GetString("CattleRaceColor250000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250001 {
            get {
                return ResourceManager.GetString("CattleRaceColor250001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250002 {
            get {
                return ResourceManager.GetString("CattleRaceColor250002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250003 {
            get {
                return ResourceManager.GetString("CattleRaceColor250003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250004 {
            get {
                return ResourceManager.GetString("CattleRaceColor250004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250005 {
            get {
                return ResourceManager.GetString("CattleRaceColor250005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250006 {
            get {
                return ResourceManager.GetString("CattleRaceColor250006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250007 {
            get {
                return ResourceManager.GetString("CattleRaceColor250007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250008 {
            get {
                return ResourceManager.GetString("CattleRaceColor250008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250009 {
            get {
                return ResourceManager.GetString("CattleRaceColor250009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250010 {
            get {
                return ResourceManager.GetString("CattleRaceColor250010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250011 {
            get {
                return ResourceManager.GetString("CattleRaceColor250011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250012 {
            get {
                return ResourceManager.GetString("CattleRaceColor250012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250013 {
            get {
                return ResourceManager.GetString("CattleRaceColor250013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250014 {
            get {
                return ResourceManager.GetString("CattleRaceColor250014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor250099 {
            get {
                return ResourceManager.GetString("CattleRaceColor250099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260000 {
            get {
                return ResourceManager.GetString("CattleRaceColor260000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260001 {
            get {
                return ResourceManager.GetString("CattleRaceColor260001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260002 {
            get {
                return ResourceManager.GetString("CattleRaceColor260002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260003 {
            get {
                return ResourceManager.GetString("CattleRaceColor260003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260004 {
            get {
                return ResourceManager.GetString("CattleRaceColor260004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260005 {
            get {
                return ResourceManager.GetString("CattleRaceColor260005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260006 {
            get {
                return ResourceManager.GetString("CattleRaceColor260006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260007 {
            get {
                return ResourceManager.GetString("CattleRaceColor260007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260008 {
            get {
                return ResourceManager.GetString("CattleRaceColor260008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260009 {
            get {
                return ResourceManager.GetString("CattleRaceColor260009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260010 {
            get {
                return ResourceManager.GetString("CattleRaceColor260010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260011 {
            get {
                return ResourceManager.GetString("CattleRaceColor260011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260012 {
            get {
                return ResourceManager.GetString("CattleRaceColor260012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260013 {
            get {
                return ResourceManager.GetString("CattleRaceColor260013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260014 {
            get {
                return ResourceManager.GetString("CattleRaceColor260014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor260099 {
            get {
                return ResourceManager.GetString("CattleRaceColor260099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270000 {
            get {
                return ResourceManager.GetString("CattleRaceColor270000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270001 {
            get {
                return ResourceManager.GetString("CattleRaceColor270001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270002 {
            get {
                return ResourceManager.GetString("CattleRaceColor270002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270003 {
            get {
                return ResourceManager.GetString("CattleRaceColor270003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270004 {
            get {
                return ResourceManager.GetString("CattleRaceColor270004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270005 {
            get {
                return ResourceManager.GetString("CattleRaceColor270005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270006 {
            get {
                return ResourceManager.GetString("CattleRaceColor270006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270007 {
            get {
                return ResourceManager.GetString("CattleRaceColor270007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270008 {
            get {
                return ResourceManager.GetString("CattleRaceColor270008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270009 {
            get {
                return ResourceManager.GetString("CattleRaceColor270009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270010 {
            get {
                return ResourceManager.GetString("CattleRaceColor270010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270011 {
            get {
                return ResourceManager.GetString("CattleRaceColor270011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270012 {
            get {
                return ResourceManager.GetString("CattleRaceColor270012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270013 {
            get {
                return ResourceManager.GetString("CattleRaceColor270013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270014 {
            get {
                return ResourceManager.GetString("CattleRaceColor270014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor270099 {
            get {
                return ResourceManager.GetString("CattleRaceColor270099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280000 {
            get {
                return ResourceManager.GetString("CattleRaceColor280000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280001 {
            get {
                return ResourceManager.GetString("CattleRaceColor280001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280002 {
            get {
                return ResourceManager.GetString("CattleRaceColor280002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280003 {
            get {
                return ResourceManager.GetString("CattleRaceColor280003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280004 {
            get {
                return ResourceManager.GetString("CattleRaceColor280004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280005 {
            get {
                return ResourceManager.GetString("CattleRaceColor280005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280006 {
            get {
                return ResourceManager.GetString("CattleRaceColor280006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280007 {
            get {
                return ResourceManager.GetString("CattleRaceColor280007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280008 {
            get {
                return ResourceManager.GetString("CattleRaceColor280008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280009 {
            get {
                return ResourceManager.GetString("CattleRaceColor280009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280010 {
            get {
                return ResourceManager.GetString("CattleRaceColor280010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280011 {
            get {
                return ResourceManager.GetString("CattleRaceColor280011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280012 {
            get {
                return ResourceManager.GetString("CattleRaceColor280012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280013 {
            get {
                return ResourceManager.GetString("CattleRaceColor280013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280014 {
            get {
                return ResourceManager.GetString("CattleRaceColor280014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor280099 {
            get {
                return ResourceManager.GetString("CattleRaceColor280099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290000 {
            get {
                return ResourceManager.GetString("CattleRaceColor290000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290001 {
            get {
                return ResourceManager.GetString("CattleRaceColor290001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290002 {
            get {
                return ResourceManager.GetString("CattleRaceColor290002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290003 {
            get {
                return ResourceManager.GetString("CattleRaceColor290003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290004 {
            get {
                return ResourceManager.GetString("CattleRaceColor290004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290005 {
            get {
                return ResourceManager.GetString("CattleRaceColor290005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290006 {
            get {
                return ResourceManager.GetString("CattleRaceColor290006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290007 {
            get {
                return ResourceManager.GetString("CattleRaceColor290007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290008 {
            get {
                return ResourceManager.GetString("CattleRaceColor290008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290009 {
            get {
                return ResourceManager.GetString("CattleRaceColor290009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290010 {
            get {
                return ResourceManager.GetString("CattleRaceColor290010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290011 {
            get {
                return ResourceManager.GetString("CattleRaceColor290011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290012 {
            get {
                return ResourceManager.GetString("CattleRaceColor290012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290013 {
            get {
                return ResourceManager.GetString("CattleRaceColor290013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290014 {
            get {
                return ResourceManager.GetString("CattleRaceColor290014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor290099 {
            get {
                return ResourceManager.GetString("CattleRaceColor290099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310000 {
            get {
                return ResourceManager.GetString("CattleRaceColor310000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310001 {
            get {
                return ResourceManager.GetString("CattleRaceColor310001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310002 {
            get {
                return ResourceManager.GetString("CattleRaceColor310002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310003 {
            get {
                return ResourceManager.GetString("CattleRaceColor310003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310004 {
            get {
                return ResourceManager.GetString("CattleRaceColor310004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310005 {
            get {
                return ResourceManager.GetString("CattleRaceColor310005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310006 {
            get {
                return ResourceManager.GetString("CattleRaceColor310006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310007 {
            get {
                return ResourceManager.GetString("CattleRaceColor310007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310008 {
            get {
                return ResourceManager.GetString("CattleRaceColor310008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310009 {
            get {
                return ResourceManager.GetString("CattleRaceColor310009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310010 {
            get {
                return ResourceManager.GetString("CattleRaceColor310010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310011 {
            get {
                return ResourceManager.GetString("CattleRaceColor310011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310012 {
            get {
                return ResourceManager.GetString("CattleRaceColor310012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310013 {
            get {
                return ResourceManager.GetString("CattleRaceColor310013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310014 {
            get {
                return ResourceManager.GetString("CattleRaceColor310014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor310099 {
            get {
                return ResourceManager.GetString("CattleRaceColor310099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320000 {
            get {
                return ResourceManager.GetString("CattleRaceColor320000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320001 {
            get {
                return ResourceManager.GetString("CattleRaceColor320001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320002 {
            get {
                return ResourceManager.GetString("CattleRaceColor320002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320003 {
            get {
                return ResourceManager.GetString("CattleRaceColor320003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320004 {
            get {
                return ResourceManager.GetString("CattleRaceColor320004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320005 {
            get {
                return ResourceManager.GetString("CattleRaceColor320005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320006 {
            get {
                return ResourceManager.GetString("CattleRaceColor320006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320007 {
            get {
                return ResourceManager.GetString("CattleRaceColor320007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320008 {
            get {
                return ResourceManager.GetString("CattleRaceColor320008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320009 {
            get {
                return ResourceManager.GetString("CattleRaceColor320009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320010 {
            get {
                return ResourceManager.GetString("CattleRaceColor320010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320011 {
            get {
                return ResourceManager.GetString("CattleRaceColor320011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320012 {
            get {
                return ResourceManager.GetString("CattleRaceColor320012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320013 {
            get {
                return ResourceManager.GetString("CattleRaceColor320013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320014 {
            get {
                return ResourceManager.GetString("CattleRaceColor320014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor320099 {
            get {
                return ResourceManager.GetString("CattleRaceColor320099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330000 {
            get {
                return ResourceManager.GetString("CattleRaceColor330000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330001 {
            get {
                return ResourceManager.GetString("CattleRaceColor330001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330002 {
            get {
                return ResourceManager.GetString("CattleRaceColor330002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330003 {
            get {
                return ResourceManager.GetString("CattleRaceColor330003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330004 {
            get {
                return ResourceManager.GetString("CattleRaceColor330004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330005 {
            get {
                return ResourceManager.GetString("CattleRaceColor330005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330006 {
            get {
                return ResourceManager.GetString("CattleRaceColor330006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330007 {
            get {
                return ResourceManager.GetString("CattleRaceColor330007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330008 {
            get {
                return ResourceManager.GetString("CattleRaceColor330008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330009 {
            get {
                return ResourceManager.GetString("CattleRaceColor330009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330010 {
            get {
                return ResourceManager.GetString("CattleRaceColor330010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330011 {
            get {
                return ResourceManager.GetString("CattleRaceColor330011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330012 {
            get {
                return ResourceManager.GetString("CattleRaceColor330012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330013 {
            get {
                return ResourceManager.GetString("CattleRaceColor330013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330014 {
            get {
                return ResourceManager.GetString("CattleRaceColor330014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor330099 {
            get {
                return ResourceManager.GetString("CattleRaceColor330099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340000 {
            get {
                return ResourceManager.GetString("CattleRaceColor340000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340001 {
            get {
                return ResourceManager.GetString("CattleRaceColor340001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340002 {
            get {
                return ResourceManager.GetString("CattleRaceColor340002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340003 {
            get {
                return ResourceManager.GetString("CattleRaceColor340003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340004 {
            get {
                return ResourceManager.GetString("CattleRaceColor340004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340005 {
            get {
                return ResourceManager.GetString("CattleRaceColor340005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340006 {
            get {
                return ResourceManager.GetString("CattleRaceColor340006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340007 {
            get {
                return ResourceManager.GetString("CattleRaceColor340007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340008 {
            get {
                return ResourceManager.GetString("CattleRaceColor340008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340009 {
            get {
                return ResourceManager.GetString("CattleRaceColor340009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340010 {
            get {
                return ResourceManager.GetString("CattleRaceColor340010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340011 {
            get {
                return ResourceManager.GetString("CattleRaceColor340011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340012 {
            get {
                return ResourceManager.GetString("CattleRaceColor340012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340013 {
            get {
                return ResourceManager.GetString("CattleRaceColor340013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340014 {
            get {
                return ResourceManager.GetString("CattleRaceColor340014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor340099 {
            get {
                return ResourceManager.GetString("CattleRaceColor340099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350000 {
            get {
                return ResourceManager.GetString("CattleRaceColor350000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350001 {
            get {
                return ResourceManager.GetString("CattleRaceColor350001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350002 {
            get {
                return ResourceManager.GetString("CattleRaceColor350002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350003 {
            get {
                return ResourceManager.GetString("CattleRaceColor350003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350004 {
            get {
                return ResourceManager.GetString("CattleRaceColor350004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350005 {
            get {
                return ResourceManager.GetString("CattleRaceColor350005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350006 {
            get {
                return ResourceManager.GetString("CattleRaceColor350006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350007 {
            get {
                return ResourceManager.GetString("CattleRaceColor350007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350008 {
            get {
                return ResourceManager.GetString("CattleRaceColor350008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350009 {
            get {
                return ResourceManager.GetString("CattleRaceColor350009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350010 {
            get {
                return ResourceManager.GetString("CattleRaceColor350010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350011 {
            get {
                return ResourceManager.GetString("CattleRaceColor350011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350012 {
            get {
                return ResourceManager.GetString("CattleRaceColor350012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350013 {
            get {
                return ResourceManager.GetString("CattleRaceColor350013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350014 {
            get {
                return ResourceManager.GetString("CattleRaceColor350014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor350099 {
            get {
                return ResourceManager.GetString("CattleRaceColor350099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420000 {
            get {
                return ResourceManager.GetString("CattleRaceColor420000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420001 {
            get {
                return ResourceManager.GetString("CattleRaceColor420001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420002 {
            get {
                return ResourceManager.GetString("CattleRaceColor420002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420003 {
            get {
                return ResourceManager.GetString("CattleRaceColor420003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420004 {
            get {
                return ResourceManager.GetString("CattleRaceColor420004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420005 {
            get {
                return ResourceManager.GetString("CattleRaceColor420005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420006 {
            get {
                return ResourceManager.GetString("CattleRaceColor420006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420007 {
            get {
                return ResourceManager.GetString("CattleRaceColor420007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420008 {
            get {
                return ResourceManager.GetString("CattleRaceColor420008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420009 {
            get {
                return ResourceManager.GetString("CattleRaceColor420009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420010 {
            get {
                return ResourceManager.GetString("CattleRaceColor420010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420011 {
            get {
                return ResourceManager.GetString("CattleRaceColor420011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420012 {
            get {
                return ResourceManager.GetString("CattleRaceColor420012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420013 {
            get {
                return ResourceManager.GetString("CattleRaceColor420013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420014 {
            get {
                return ResourceManager.GetString("CattleRaceColor420014", resourceCulture);
            }
        }
        
        public static string CattleRaceColor420099 {
            get {
                return ResourceManager.GetString("CattleRaceColor420099", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430000 {
            get {
                return ResourceManager.GetString("CattleRaceColor430000", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430001 {
            get {
                return ResourceManager.GetString("CattleRaceColor430001", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430002 {
            get {
                return ResourceManager.GetString("CattleRaceColor430002", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430003 {
            get {
                return ResourceManager.GetString("CattleRaceColor430003", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430004 {
            get {
                return ResourceManager.GetString("CattleRaceColor430004", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430005 {
            get {
                return ResourceManager.GetString("CattleRaceColor430005", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430006 {
            get {
                return ResourceManager.GetString("CattleRaceColor430006", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430007 {
            get {
                return ResourceManager.GetString("CattleRaceColor430007", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430008 {
            get {
                return ResourceManager.GetString("CattleRaceColor430008", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430009 {
            get {
                return ResourceManager.GetString("CattleRaceColor430009", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430010 {
            get {
                return ResourceManager.GetString("CattleRaceColor430010", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430011 {
            get {
                return ResourceManager.GetString("CattleRaceColor430011", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430012 {
            get {
                return ResourceManager.GetString("CattleRaceColor430012", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430013 {
            get {
                return ResourceManager.GetString("CattleRaceColor430013", resourceCulture);
            }
        }
        
        public static string CattleRaceColor430014 {
            get {
                return ResourceManager.GetString("CattleRaceColor430014", resourceCulture);
            }
        }
    }
}
