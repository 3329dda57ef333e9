namespace IxnoVan.Localizations {
    using System.Reflection;

    /// <summary>
    ///   Breed codes by VALMELIN race code ("CattleRace" plus the VALMELIN code): the reverse of
    ///   ZoCattleRaceValmelinCodes.
    /// </summary>
    public class ValmelinCattleRaceZoCodes {

        private static global::System.Resources.ResourceManager resourceMan;

        internal ValmelinCattleRaceZoCodes() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("IxnoVan.Localizations.ValmelinCattleRaceZoCodes", typeof(ValmelinCattleRaceZoCodes).GetTypeInfo().Assembly);
                }
                return resourceMan;
            }
        }
    }
}
