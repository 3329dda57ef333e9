/*
 * Lists the cantons plus Unknown, each with a localized name and an external code. The implicit C#
 * values run 0 to 27 in declaration order, while the external codes are a shuffled set of 1 to 28
 * with each code used exactly once and no code 0. As a result the two numbers rarely match: ZH is
 * value 1 but code 21, and GR is value 18 but code 1. Inserting a member anywhere but the end
 * renumbers all later members.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Virtual enum for Id mobiles, canton.
/// </summary>
[DataContract(Name = "EnumCanton", Namespace = "http://www.livestock-registry.example/enumerations")]
public enum EnumCanton
{
    /// <summary>
    /// Unknown is the default value 0, yet its external code is 27, not 0.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_Unknown), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(27)]
    Unknown,

    /// <summary>
    /// ZH is value 1 because Unknown takes 0 ahead of it.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_ZH), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(21)]
    ZH,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_BE), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(17)]
    BE,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_LU), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(24)]
    LU,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_UR), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(23)]
    UR,

    /// <summary>
    /// ExternalKey(02) is plain decimal 2 in C#; the leading zero changes nothing.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_SZ), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(02)]
    SZ,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_OW), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(18)]
    OW,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_NW), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(14)]
    NW,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_GL), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(22)]
    GL,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_ZG), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(16)]
    ZG,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_FR), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(19)]
    FR,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_SO), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(3)]
    SO,

    /// <summary>
    /// BS takes code 8 and BL takes code 20. Their adjacent values, 12 and 13, map to distant
    /// codes, so no arithmetic converts one number into the other and each member's attribute has
    /// to be read.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_BS), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(8)]
    BS,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_BL), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(20)]
    BL,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_SH), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(25)]
    SH,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_AR), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(5)]
    AR,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_AI), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(13)]
    AI,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_SG), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(7)]
    SG,

    /// <summary>
    /// GR holds external code 1, the lowest, while its position makes it value 18.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_GR), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(1)]
    GR,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_AG), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(6)]
    AG,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_TG), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(12)]
    TG,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_TI), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(26)]
    TI,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_VD), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(11)]
    VD,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_VS), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(15)]
    VS,

    /// <summary>
    /// NE is value 24 with external code 4; codes 1 to 4 belong to GR, SZ, SO and NE.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_NE), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(4)]
    NE,

    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_GE), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(9)]
    GE,

    /// <summary>
    /// JU is value 26, the last member before FL, and takes external code 10.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_JU), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(10)]
    JU,

    /// <summary>
    /// FL is value 27 with external code 28, the highest. Unknown's code 27 sits just below it, so
    /// a new member needs code 29 or above to keep the codes unique.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumCanton_FL), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(28)]
    FL,
}
