/*
 * Cattle breeds keyed by explicit integer codes; ICattleEntity holds this as a nullable Race. The
 * codes are not contiguous, so casting an unassigned code such as 8 or 30 gives a value with no
 * member name, and code-to-breed mappings must use these exact numbers.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum CattleRace
    {
        /// <summary>
        /// Kreuzung is 0, so a default CattleRace value is this member.
        /// </summary>
        [Description("")]
        Kreuzung = 0,

        [Description("")]
        Holstein = 1,

        [Description("")]
        Rotfleckvieh = 2,

        [Description("")]
        Jersey = 3,

        [Description("")]
        Braunvieh = 4,

        [Description("")]
        Angler = 5,

        [Description("")]
        OriginalBraunvieh = 6,

        /// <summary>
        /// Holstein and RedHolstein are separate codes, 1 and 7.
        /// </summary>
        [Description("")]
        RedHolstein = 7,

        /// <summary>
        /// Codes jump from 7 to 14 and then to 21, so 8 to 13 and 15 to 20 are unassigned.
        /// </summary>
        [Description("")]
        Hinterwaelder = 14,

        [Description("")]
        Charolais = 21,

        [Description("")]
        Limousin = 22,

        [Description("")]
        WeissblaueBelgier = 23,

        [Description("")]
        BlondedAquitaine = 24,

        [Description("")]
        MaineAnjou = 25,

        [Description("")]
        Salers = 26,

        [Description("")]
        Montbeliard = 27,

        [Description("")]
        Aubrac = 28,

        [Description("")]
        Gasconne = 29,

        /// <summary>
        /// 30 is skipped between Gasconne at 29 and Piemontese at 31.
        /// </summary>
        [Description("")]
        Piemontese = 31,

        [Description("")]
        Chianina = 32,

        [Description("")]
        Romagnola = 33,

        [Description("")]
        Marchigiana = 34,

        [Description("")]
        INRA95 = 35,

        /// <summary>
        /// 36 to 41 are unassigned before Angus; 44 and 46 are skipped as well.
        /// </summary>
        [Description("")]
        Angus = 42,

        [Description("")]
        Hereford = 43,

        [Description("")]
        HighlandCattle = 45,

        [Description("")]
        Galloway = 47,

        [Description("")]
        Guernsey = 48,

        [Description("")]
        SwissFleckvieh = 49,

        [Description("")]
        Luing = 50,

        [Description("")]
        Kiwicross = 51,

        [Description("")]
        Normande = 52,

        [Description("")]
        Ayrshire = 53,

        [Description("")]
        Abondance = 54,

        [Description("")]
        Grauvieh = 55,

        [Description("")]
        Dexter = 56,

        [Description("")]
        Bazadaise = 57,

        [Description("")]
        Tuxer = 58,

        [Description("")]
        MurnauWerdenfelser = 59,

        /// <summary>
        /// 60 to 70 are unassigned between MurnauWerdenfelser at 59 and this member.
        /// </summary>
        [Description("")]
        DanischeRotbunte = 71,

        [Description("")]
        SchwedischeRotbunte = 72,

        [Description("")]
        NorwegischeRotbunte = 73,

        [Description("")]
        Pinzgauer = 74,

        /// <summary>
        /// 75 to 77 are unassigned before Simmental at 78, and 79 is skipped after it.
        /// </summary>
        [Description("")]
        Simmental = 78,

        [Description("")]
        Dahomey = 80,

        [Description("")]
        Tarentaise = 81,

        [Description("")]
        Vosgienne = 82,

        [Description("")]
        TexasLonghorn = 83,

        [Description("")]
        Gelbvieh = 84,

        /// <summary>
        /// 85 and 86 are unassigned between Gelbvieh and Wasserbuffel.
        /// </summary>
        [Description("")]
        Wasserbuffel = 87,

        [Description("")]
        Bison = 88,

        [Description("")]
        Yak = 89,

        [Description("")]
        Eringer = 90,

        [Description("")]
        Evolene = 91,

        [Description("")]
        Zebu = 92,

        [Description("")]
        Wagyu = 93,

        [Description("")]
        Shorthorn = 94,

        [Description("")]
        Parthenaise = 95,

        [Description("")]
        RotesHohenvieh = 96,

        [Description("")]
        Valdostana = 97,

        [Description("")]
        Zwergzebu = 98,

        /// <summary>
        /// Andere at 99 and Undefiniert at 100 sit inside the numeric range, and further breeds
        /// follow at 101 to 105, so neither marks the end of the list.
        /// </summary>
        [Description("")]
        Andere = 99,

        [Description("")]
        Undefiniert = 100,

        [Description("")]
        PustertalerSprinzen = 101,

        [Description("")]
        Bordelaise = 102,

        [Description("")]
        Lowline = 103,

        [Description("")]
        WelshBlack = 104,

        [Description("")]
        RhaetianGreyCattle = 105
    }
}
