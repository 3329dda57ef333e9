namespace IxnoVan.Localizations {
    using System.Reflection;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ZoCattleRaceValmelinCodes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ZoCattleRaceValmelinCodes() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IxnoVan.Localizations.ZoCattleRaceValmelinCodes", typeof(ZoCattleRaceValmelinCodes).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        public static string CattleRace60 {
            get {
                return ResourceManager.GetString("CattleRace60", resourceCulture);
            }
        }
        
        public static string CattleRace70 {
            get {
                return ResourceManager.GetString("CattleRace70", resourceCulture);
            }
        }
        
        public static string CattleRace95 {
            get {
                return ResourceManager.GetString("CattleRace95", resourceCulture);
            }
        }
        
        public static string CattleRaceAB {
            get {
                return ResourceManager.GetString("CattleRaceAB", resourceCulture);
            }
        }
        
        public static string CattleRaceAL {
            get {
                return ResourceManager.GetString("CattleRaceAL", resourceCulture);
            }
        }
        
        public static string CattleRaceAN {
            get {
                return ResourceManager.GetString("CattleRaceAN", resourceCulture);
            }
        }
        
        public static string CattleRaceAU {
            get {
                return ResourceManager.GetString("CattleRaceAU", resourceCulture);
            }
        }
        
        public static string CattleRaceAY {
            get {
                return ResourceManager.GetString("CattleRaceAY", resourceCulture);
            }
        }
        
        public static string CattleRaceBB {
            get {
                return ResourceManager.GetString("CattleRaceBB", resourceCulture);
            }
        }
        
        public static string CattleRaceBD {
            get {
                return ResourceManager.GetString("CattleRaceBD", resourceCulture);
            }
        }
        
        public static string CattleRaceBF {
            get {
                return ResourceManager.GetString("CattleRaceBF", resourceCulture);
            }
        }
        
        public static string CattleRaceBI {
            get {
                return ResourceManager.GetString("CattleRaceBI", resourceCulture);
            }
        }
        
        public static string CattleRaceBO {
            get {
                return ResourceManager.GetString("CattleRaceBO", resourceCulture);
            }
        }
        
        public static string CattleRaceBS {
            get {
                return ResourceManager.GetString("CattleRaceBS", resourceCulture);
            }
        }
        
        public static string CattleRaceBV {
            get {
                return ResourceManager.GetString("CattleRaceBV", resourceCulture);
            }
        }
        
        public static string CattleRaceBZ {
            get {
                return ResourceManager.GetString("CattleRaceBZ", resourceCulture);
            }
        }
        
        public static string CattleRaceCA {
            get {
                return ResourceManager.GetString("CattleRaceCA", resourceCulture);
            }
        }
        
        public static string CattleRaceCH {
            get {
                return ResourceManager.GetString("CattleRaceCH", resourceCulture);
            }
        }
        
        public static string CattleRaceDA {
            get {
                return ResourceManager.GetString("CattleRaceDA", resourceCulture);
            }
        }
        
        public static string CattleRaceDR {
            get {
                return ResourceManager.GetString("CattleRaceDR", resourceCulture);
            }
        }
        
        public static string CattleRaceEV {
            get {
                return ResourceManager.GetString("CattleRaceEV", resourceCulture);
            }
        }
        
        public static string CattleRaceGA {
            get {
                return ResourceManager.GetString("CattleRaceGA", resourceCulture);
            }
        }
        
        public static string CattleRaceGC {
            get {
                return ResourceManager.GetString("CattleRaceGC", resourceCulture);
            }
        }
        
        public static string CattleRaceGU {
            get {
                return ResourceManager.GetString("CattleRaceGU", resourceCulture);
            }
        }
        
        public static string CattleRaceGV {
            get {
                return ResourceManager.GetString("CattleRaceGV", resourceCulture);
            }
        }
        
        public static string CattleRaceHH {
            get {
                return ResourceManager.GetString("CattleRaceHH", resourceCulture);
            }
        }
        
        public static string CattleRaceHI {
            get {
                return ResourceManager.GetString("CattleRaceHI", resourceCulture);
            }
        }
        
        public static string CattleRaceHO {
            get {
                return ResourceManager.GetString("CattleRaceHO", resourceCulture);
            }
        }
        
        public static string CattleRaceHR {
            get {
                return ResourceManager.GetString("CattleRaceHR", resourceCulture);
            }
        }
        
        public static string CattleRaceHW {
            get {
                return ResourceManager.GetString("CattleRaceHW", resourceCulture);
            }
        }
        
        public static string CattleRaceINC {
            get {
                return ResourceManager.GetString("CattleRaceINC", resourceCulture);
            }
        }
        
        public static string CattleRaceJE {
            get {
                return ResourceManager.GetString("CattleRaceJE", resourceCulture);
            }
        }
        
        public static string CattleRaceKC {
            get {
                return ResourceManager.GetString("CattleRaceKC", resourceCulture);
            }
        }
        
        public static string CattleRaceKR {
            get {
                return ResourceManager.GetString("CattleRaceKR", resourceCulture);
            }
        }
        
        public static string CattleRaceLAK {
            get {
                return ResourceManager.GetString("CattleRaceLAK", resourceCulture);
            }
        }
        
        public static string CattleRaceLC {
            get {
                return ResourceManager.GetString("CattleRaceLC", resourceCulture);
            }
        }
        
        public static string CattleRaceLG {
            get {
                return ResourceManager.GetString("CattleRaceLG", resourceCulture);
            }
        }
        
        public static string CattleRaceLM {
            get {
                return ResourceManager.GetString("CattleRaceLM", resourceCulture);
            }
        }
        
        public static string CattleRaceMA {
            get {
                return ResourceManager.GetString("CattleRaceMA", resourceCulture);
            }
        }
        
        public static string CattleRaceMO {
            get {
                return ResourceManager.GetString("CattleRaceMO", resourceCulture);
            }
        }
        
        public static string CattleRaceMR {
            get {
                return ResourceManager.GetString("CattleRaceMR", resourceCulture);
            }
        }
        
        public static string CattleRaceMRY {
            get {
                return ResourceManager.GetString("CattleRaceMRY", resourceCulture);
            }
        }
        
        public static string CattleRaceMW {
            get {
                return ResourceManager.GetString("CattleRaceMW", resourceCulture);
            }
        }
        
        public static string CattleRaceNO {
            get {
                return ResourceManager.GetString("CattleRaceNO", resourceCulture);
            }
        }
        
        public static string CattleRaceNR {
            get {
                return ResourceManager.GetString("CattleRaceNR", resourceCulture);
            }
        }
        
        public static string CattleRaceOB {
            get {
                return ResourceManager.GetString("CattleRaceOB", resourceCulture);
            }
        }
        
        public static string CattleRaceOEV {
            get {
                return ResourceManager.GetString("CattleRaceOEV", resourceCulture);
            }
        }
        
        public static string CattleRacePA {
            get {
                return ResourceManager.GetString("CattleRacePA", resourceCulture);
            }
        }
        
        public static string CattleRacePI {
            get {
                return ResourceManager.GetString("CattleRacePI", resourceCulture);
            }
        }
        
        public static string CattleRacePS {
            get {
                return ResourceManager.GetString("CattleRacePS", resourceCulture);
            }
        }
        
        public static string CattleRacePZ {
            get {
                return ResourceManager.GetString("CattleRacePZ", resourceCulture);
            }
        }
        
        public static string CattleRaceRDM {
            get {
                return ResourceManager.GetString("CattleRaceRDM", resourceCulture);
            }
        }
        
        public static string CattleRaceRE {
            get {
                return ResourceManager.GetString("CattleRaceRE", resourceCulture);
            }
        }
        
        public static string CattleRaceRF {
            get {
                return ResourceManager.GetString("CattleRaceRF", resourceCulture);
            }
        }
        
        public static string CattleRaceRGS {
            get {
                return ResourceManager.GetString("CattleRaceRGS", resourceCulture);
            }
        }
        
        public static string CattleRaceRH {
            get {
                return ResourceManager.GetString("CattleRaceRH", resourceCulture);
            }
        }
        
        public static string CattleRaceRHV {
            get {
                return ResourceManager.GetString("CattleRaceRHV", resourceCulture);
            }
        }
        
        public static string CattleRaceRN {
            get {
                return ResourceManager.GetString("CattleRaceRN", resourceCulture);
            }
        }
        
        public static string CattleRaceROB {
            get {
                return ResourceManager.GetString("CattleRaceROB", resourceCulture);
            }
        }
        
        public static string CattleRaceSF {
            get {
                return ResourceManager.GetString("CattleRaceSF", resourceCulture);
            }
        }
        
        public static string CattleRaceSH {
            get {
                return ResourceManager.GetString("CattleRaceSH", resourceCulture);
            }
        }
        
        public static string CattleRaceSI {
            get {
                return ResourceManager.GetString("CattleRaceSI", resourceCulture);
            }
        }
        
        public static string CattleRaceSL {
            get {
                return ResourceManager.GetString("CattleRaceSL", resourceCulture);
            }
        }
        
        public static string CattleRaceSP {
            get {
                return ResourceManager.GetString("CattleRaceSP", resourceCulture);
            }
        }
        
        public static string CattleRaceSR {
            get {
                return ResourceManager.GetString("CattleRaceSR", resourceCulture);
            }
        }
        
        public static string CattleRaceTA {
            get {
                return ResourceManager.GetString("CattleRaceTA", resourceCulture);
            }
        }
        
        public static string CattleRaceTL {
            get {
                return ResourceManager.GetString("CattleRaceTL", resourceCulture);
            }
        }
        
        public static string CattleRaceTX {
            get {
                return ResourceManager.GetString("CattleRaceTX", resourceCulture);
            }
        }
        
        public static string CattleRaceUF {
            get {
                return ResourceManager.GetString("CattleRaceUF", resourceCulture);
            }
        }
        
        public static string CattleRaceUM {
            get {
                return ResourceManager.GetString("CattleRaceUM", resourceCulture);
            }
        }
        
        public static string CattleRaceVPC {
            get {
                return ResourceManager.GetString("CattleRaceVPC", resourceCulture);
            }
        }
        
        public static string CattleRaceVPN {
            get {
                return ResourceManager.GetString("CattleRaceVPN", resourceCulture);
            }
        }
        
        public static string CattleRaceVPR {
            get {
                return ResourceManager.GetString("CattleRaceVPR", resourceCulture);
            }
        }
        
        public static string CattleRaceVS {
            get {
                return ResourceManager.GetString("CattleRaceVS", resourceCulture);
            }
        }
        
        public static string CattleRaceWA {
            get {
                return ResourceManager.GetString("CattleRaceWA", resourceCulture);
            }
        }
        
        public static string CattleRaceWB {
            get {
                return ResourceManager.GetString("CattleRaceWB", resourceCulture);
            }
        }
        
        public static string CattleRaceXX {
            get {
                return ResourceManager.GetString("CattleRaceXX", resourceCulture);
            }
        }
        
        public static string CattleRaceYA {
            get {
                return ResourceManager.GetString("CattleRaceYA", resourceCulture);
            }
        }
        
        public static string CattleRaceZB {
            get {
                return ResourceManager.GetString("CattleRaceZB", resourceCulture);
            }
        }
        
        public static string CattleRaceZE {
            get {
                return ResourceManager.GetString("CattleRaceZE", resourceCulture);
            }
        }
    }
}
