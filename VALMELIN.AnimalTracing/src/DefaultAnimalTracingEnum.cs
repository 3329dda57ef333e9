namespace VALMELIN.AnimalTracing
{
    using System;
    
    /// <summary>
    /// An enum type to represent the Animaltracing version to be used.
    /// </summary>
    public enum AnimalTracingVersion
    {
        /// <summary>
        /// Version 1 of the Service
        /// </summary>
        Version1,
        /// <summary>
        /// Version 2 of the Service
        /// </summary>
        Version2,

        /// <summary>
        /// Version 3 of the Service
        /// </summary>
        Version3,

        /// <summary>
        /// Version 1.6, named by the IxnoVan web service configuration
        /// </summary>
        v1_6,

        /// <summary>
        /// The VALMELIN app's names for the versions: Agate login, state login and OpenAuth token
        /// </summary>
        Agate = Version1,
        State = Version2,
        OpenAuth = Version3
    }

    /// <summary>
    /// Type of the cattle living state
    /// </summary>
    public enum CattleLivingState
    {
        /// <summary>
        /// Cattle is alive
        /// </summary>
        Alive = 1,

        /// <summary>
        /// Cattle is dead
        /// </summary>
        Dead = 2
    }

    /// <summary>
    /// Type of the cattle history state
    /// </summary>
    public enum CattleHistoryState
    {
        /// <summary>
        /// Not defined
        /// </summary>
        NotDefined = 0,

        /// <summary>
        /// Faulty data
        /// </summary>
        Faulty = 1,

        /// <summary>
        /// proper data but not yet quality checked
        /// </summary>
        ProvisionallyOk = 2,

        /// <summary>
        /// Proper data checked
        /// </summary>
        Ok = 3
    }

    /// <summary>
    /// Type of the cattle notification
    /// </summary>
    public enum CattleNotificationType
    {
        /// <summary>
        /// Birth of an animal
        /// </summary>
        Geburt = 1,

        /// <summary>
        /// Arrival of an animal
        /// </summary>
        Zugang = 2,

        /// <summary>
        /// Sell of an animal
        /// </summary>
        Abgang = 3,

        /// <summary>
        /// Killing of an animal
        /// </summary>
        Schlachtung = 4,

        /// <summary>
        /// Animal died
        /// </summary>
        Verendung = 5,

        /// <summary>
        /// Animal was imported from another country
        /// </summary>
        Import = 6,

        /// <summary>
        /// This value and the others without a summary are still wire codes. Keep each number
        /// fixed, since its position in the list does not matter.
        /// </summary>
        Missbildung = 7,

        NameGeandert = 8,

        /// <summary>
        /// Animal was exported to another Country
        /// </summary>
        Ausfuhr = 9,

        /// <summary>
        /// This is a distinct code from Import (6). Do not merge the two when mapping
        /// notifications.
        /// </summary>
        ImportNachAusfuhr = 10,

        Pendelstart = 11,

        Pendelstopp = 12,

        Hofschlachtung = 13,

        /// <summary>
        /// Movement in the inventory applications
        /// </summary>
        Nutzungsart = 14,

        /// <summary>
        /// Animal was born dead 
        /// </summary>
        Totgeburt = 15,

        /// <summary>
        /// The values from 16 to 20 follow Totgeburt without gaps. A new type needs the next number
        /// the service defines, not simply the next free one.
        /// </summary>
        NeuerfassungStier = 16,

        LangnameGeandert = 17,

        Datenmigration = 18,

        BLZStatusGeandert = 19,

        /// <summary>
        /// This is the highest notification code declared here. A larger value from the service has
        /// no name but still casts.
        /// </summary>
        BVDStatusGeandert = 20
    }

    /// <summary>
    /// The numeric values are breed codes exchanged with the service, not positions. Gaps such as 8
    /// to 13 and 60 to 70 are intentional, so never renumber or reorder a member. Add new codes
    /// with their explicit value.
    /// </summary>
    public enum CattleRace
    {
        /// <summary>
        /// Zero is the default of an uninitialised CattleRace field, so an unset value reads as
        /// Kreuzung rather than as an error.
        /// </summary>
        Kreuzung = 0,

        Holstein = 1,

        Rotfleckvieh = 2,

        Jersey = 3,

        Braunvieh = 4,

        Angler = 5,

        OriginalBraunvieh = 6,

        RedHolstein = 7,

        Hinterwaelder = 14,

        Charolais = 21,

        Limousin = 22,

        WeissblaueBelgier = 23,

        BlondedAquitaine = 24,

        MaineAnjou = 25,

        Salers = 26,

        Montbeliard = 27,

        Aubrac = 28,

        Gasconne = 29,

        Piemontese = 31,

        Chianina = 32,

        Romagnola = 33,

        Marchigiana = 34,

        INRA95 = 35,

        Angus = 42,

        Hereford = 43,

        HighlandCattle = 45,

        Galloway = 47,

        Guernsey = 48,

        SwissFleckvieh = 49,

        Luing = 50,

        Kiwicross = 51,

        Normande = 52,

        Ayrshire = 53,

        Abondance = 54,

        Grauvieh = 55,

        Dexter = 56,

        Bazadaise = 57,

        Tuxer = 58,

        MurnauWerdenfelser = 59,

        DanischeRotbunte = 71,

        SchwedischeRotbunte = 72,

        NorwegischeRotbunte = 73,

        Pinzgauer = 74,

        Simmental = 78,

        Dahomey = 80,

        Tarentaise = 81,

        Vosgienne = 82,

        TexasLonghorn = 83,

        Gelbvieh = 84,

        Wasserbuffel = 87,

        Bison = 88,

        Yak = 89,

        Eringer = 90,

        Evolene = 91,

        Zebu = 92,

        Wagyu = 93,

        Shorthorn = 94,

        Parthenaise = 95,

        RotesHohenvieh = 96,

        Valdostana = 97,

        Zwergzebu = 98,

        /// <summary>
        /// Andere (99) and Undefiniert (100) are separate codes, so code that checks for "unknown"
        /// must decide whether it means one of them or both.
        /// </summary>
        Andere = 99,

        Undefiniert = 100,

        PustertalerSprinzen = 101,

        Bordelaise = 102,

        Lowline = 103,

        /// <summary>
        /// This is the highest value defined. An int received from the service with no matching
        /// member still casts to CattleRace, so use Enum.IsDefined before relying on the name.
        /// </summary>
        WelshBlack = 104

    }

    /// <summary>
    /// Organisation of the Cattlebreeding
    /// </summary>
    public enum CattleBreedingOrganisation
    {
        /// <summary>
        /// Holsteinzuchtverband
        /// </summary>
        Holsteinzuchtverband = 37,

        /// <summary>
        /// Hinterwälder-Zuchtverband
        /// </summary>
        HinterwalderZuchtverband = 38,

        /// <summary>
        /// Swissherdbook
        /// </summary>
        Swissherdbook = 39,

        /// <summary>
        /// Braunvieh Schweiz
        /// </summary>
        BraunviehSchweiz = 40,

        /// <summary>
        /// Mutterkuh Schweiz
        /// </summary>
        MutterkuhSchweiz = 41,

        /// <summary>
        /// Zuchtverband SNR
        /// </summary>
        ZuchtverbandSNR = 42,

        /// <summary>
        /// Fédération d'élevage de Herens
        /// </summary>
        FederationDElevageRaceDHerens = 43,

        /// <summary>
        /// Evolèner ZuchtVerein
        /// </summary>
        EvolenerZuchtverein = 44,

        /// <summary>
        /// Fédération des sélectionneurs FSBB
        /// </summary>
        FederationDesSelectionneursFSBB = 46
    }

    /// <summary>
    /// Type of the birth process
    /// </summary>
    public enum BirthProcess
    {
        /// <summary>
        /// Without Help
        /// </summary>
        OhneHilfe = 1,

        /// <summary>
        /// With light help
        /// </summary>
        LeichteHilfe = 2,

        /// <summary>
        /// With hard help
        /// </summary>
        Schwer = 3,

        /// <summary>
        /// The calf was born by caesarean section
        /// </summary>
        Kaiserschnitt = 4,
    }
}
