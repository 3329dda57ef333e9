/*
 * Enumerates deformation types as a data contract enum whose values run consecutively from 0 to
 * 40. Each member also carries a two-digit string in a ZoCode attribute and a Display resource key
 * on LocalizationForEnumerations. The ZoCode strings, not the enum numbers, follow a grouped
 * scheme: each body region marked by a comment takes its own block (11 to 29, 31 to 49, 51 to 69,
 * 71 to 89), and the code ending in 9 at the top of each block is its catch-all. No member's enum
 * value equals its code, so anything exchanging codes must read the attribute rather than cast the
 * enum.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Members are serialized by name, so renaming one changes the wire text even when its value
    /// and ZoCode stay the same.
    /// </summary>
    [DataContract(Name = "EnumCattleDeformationType", Namespace = "http://www.cattle-registry.example/enumerations")]
    public enum EnumCattleDeformationType
    {
        /// <summary>
        /// Undefined holds 0, the enum's default, yet its ZoCode is the same "89" that
        /// OtherDeformation carries, so that code alone does not tell the two apart.
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("89")]
        [Display(Name = "EnumCattleDeformationType_Undefined", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Undefined = 0,

        // Missbildungen im Kopfbereich

        [EnumMember]
        [Extension.ZoCode("11")]
        [Display(Name = "EnumCattleDeformationType_ShortenedLowerJaw", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        ShortenedLowerJaw = 1,

        /// <summary>
        /// Head codes sit exactly 10 above the enum value, from ShortenedLowerJaw (1, "11") through
        /// Stargazer (10, "20").
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("12")]
        [Display(Name = "EnumCattleDeformationType_ShortenedUpperJaw", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        ShortenedUpperJaw = 2,

        [EnumMember]
        [Extension.ZoCode("13")]
        [Display(Name = "EnumCattleDeformationType_PalatineCleft", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        PalatineCleft = 3,

        [EnumMember]
        [Extension.ZoCode("14")]
        [Display(Name = "EnumCattleDeformationType_OpenScullcap", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        OpenScullcap = 4,

        [EnumMember]
        [Extension.ZoCode("15")]
        [Display(Name = "EnumCattleDeformationType_Hydrocephaly", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Hydrocephaly = 5,

        [EnumMember]
        [Extension.ZoCode("16")]
        [Display(Name = "EnumCattleDeformationType_Blindness", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Blindness = 6,

        [EnumMember]
        [Extension.ZoCode("17")]
        [Display(Name = "EnumCattleDeformationType_Eyelessness", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Eyelessness = 7,

        [EnumMember]
        [Extension.ZoCode("18")]
        [Display(Name = "EnumCattleDeformationType_Crosseyedness", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Crosseyedness = 8,

        [EnumMember]
        [Extension.ZoCode("19")]
        [Display(Name = "EnumCattleDeformationType_BulgingEyes", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        BulgingEyes = 9,

        /// <summary>
        /// Stargazer takes "20", the only head code outside 11 to 19, while its enum value 10
        /// continues the consecutive run.
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("20")]
        [Display(Name = "EnumCattleDeformationType_Stargazer", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Stargazer = 10,

        /// <summary>
        /// OtherHeadDeformation closes the head block with "29", leaving codes 21 to 28 unused. Its
        /// enum value 11 follows directly on Stargazer's 10.
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("29")]
        [Display(Name = "EnumCattleDeformationType_OtherHeadDeformation", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        OtherHeadDeformation = 11,

        // Missbildungen im Vorderfussbereich

        [EnumMember]
        [Extension.ZoCode("31")]
        [Display(Name = "EnumCattleDeformationType_WeekLegs", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        WeekLegs = 12,

        /// <summary>
        /// Extremity codes keep an offset of 19 from the enum value, from WeekLegs (12, "31")
        /// through ArachnomelieSyndrom (19, "38").
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("32")]
        [Display(Name = "EnumCattleDeformationType_ShortTendon", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        ShortTendon = 13,

        [EnumMember]
        [Extension.ZoCode("33")]
        [Display(Name = "EnumCattleDeformationType_SlaighCalf", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        SlaighCalf = 14,

        [EnumMember]
        [Extension.ZoCode("34")]
        [Display(Name = "EnumCattleDeformationType_Crampyness", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Crampyness = 15,

        [EnumMember]
        [Extension.ZoCode("35")]
        [Display(Name = "EnumCattleDeformationType_AbnormalNumberOfExtremities", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        AbnormalNumberOfExtremities = 16,

        [EnumMember]
        [Extension.ZoCode("36")]
        [Display(Name = "EnumCattleDeformationType_MissingExtremities", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        MissingExtremities = 17,

        /// <summary>
        /// As an example of that offset, Mulefoot has enum value 18 but ZoCode "37", so casting it
        /// to a number gives 18, not the code.
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("37")]
        [Display(Name = "EnumCattleDeformationType_Mulefoot", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Mulefoot = 18,

        [EnumMember]
        [Extension.ZoCode("38")]
        [Display(Name = "EnumCattleDeformationType_ArachnomelieSyndrom", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        ArachnomelieSyndrom = 19,

        /// <summary>
        /// OtherExtremityDeformation uses "49" although the specific extremity codes stop at "38",
        /// so codes 39 to 48 are unused.
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("49")]
        [Display(Name = "EnumCattleDeformationType_OtherExtremityDeformation", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        OtherExtremityDeformation = 20,

        // Missbildungen im Rumpfbereich

        [EnumMember]
        [Extension.ZoCode("51")]
        [Display(Name = "EnumCattleDeformationType_Omphalocele", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Omphalocele = 21,

        /// <summary>
        /// Trunk codes sit 30 above the enum value, from Omphalocele (21, "51") through CVM (29,
        /// "59").
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("52")]
        [Display(Name = "EnumCattleDeformationType_OpenAbdominalCavity", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        OpenAbdominalCavity = 22,

        [EnumMember]
        [Extension.ZoCode("53")]
        [Display(Name = "EnumCattleDeformationType_DeformedHindquarters", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        DeformedHindquarters = 23,

        [EnumMember]
        [Extension.ZoCode("54")]
        [Display(Name = "EnumCattleDeformationType_Taillessness", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Taillessness = 24,

        [EnumMember]
        [Extension.ZoCode("55")]
        [Display(Name = "EnumCattleDeformationType_AnalAtresia", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        AnalAtresia = 25,

        [EnumMember]
        [Extension.ZoCode("56")]
        [Display(Name = "EnumCattleDeformationType_Ileus", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Ileus = 26,

        [EnumMember]
        [Extension.ZoCode("57")]
        [Display(Name = "EnumCattleDeformationType_Mooncalf", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Mooncalf = 27,

        /// <summary>
        /// Achondroplasie and CVM take "58" and "59", filling the specific trunk codes 51 to 59
        /// with no gap.
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("58")]
        [Display(Name = "EnumCattleDeformationType_Achondroplasie", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Achondroplasie = 28,

        [EnumMember]
        [Extension.ZoCode("59")]
        [Display(Name = "EnumCattleDeformationType_CVM", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        CVM = 29,

        /// <summary>
        /// OtherBarrelDeformation closes the trunk block with "69", leaving codes 60 to 68 unused.
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("69")]
        [Display(Name = "EnumCattleDeformationType_OtherBarrelDeformation", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        OtherBarrelDeformation = 30,

        // Allgemeine Missbildungen

        [EnumMember]
        [Extension.ZoCode("71")]
        [Display(Name = "EnumCattleDeformationType_SMA", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        SMA = 31,

        /// <summary>
        /// General codes sit 40 above the enum value, from SMA (31, "71") through
        /// EquilibriumDisturbance (39, "79"). They fill 71 to 79 with no gap, and 80 to 88 stay
        /// unused before the catch-all.
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("72")]
        [Display(Name = "EnumCattleDeformationType_SDM", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        SDM = 32,

        [EnumMember]
        [Extension.ZoCode("73")]
        [Display(Name = "EnumCattleDeformationType_Weaver", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Weaver = 33,

        [EnumMember]
        [Extension.ZoCode("74")]
        [Display(Name = "EnumCattleDeformationType_Dwarfism", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Dwarfism = 34,

        [EnumMember]
        [Extension.ZoCode("75")]
        [Display(Name = "EnumCattleDeformationType_Hairlessness", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Hairlessness = 35,

        [EnumMember]
        [Extension.ZoCode("76")]
        [Display(Name = "EnumCattleDeformationType_MissingSuckingReflex", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        MissingSuckingReflex = 36,

        [EnumMember]
        [Extension.ZoCode("77")]
        [Display(Name = "EnumCattleDeformationType_BLAD", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        BLAD = 37,

        [EnumMember]
        [Extension.ZoCode("78")]
        [Display(Name = "EnumCattleDeformationType_HeartDefect", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        HeartDefect = 38,

        [EnumMember]
        [Extension.ZoCode("79")]
        [Display(Name = "EnumCattleDeformationType_EquilibriumDisturbance", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        EquilibriumDisturbance = 39,

        /// <summary>
        /// OtherDeformation is the last member, value 40, and the general catch-all "89". Every
        /// member states both an explicit value and a ZoCode, so a new member needs both.
        /// </summary>
        [EnumMember]
        [Extension.ZoCode("89")]
        [Display(Name = "EnumCattleDeformationType_OtherDeformation", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        OtherDeformation = 40,
    }
}
