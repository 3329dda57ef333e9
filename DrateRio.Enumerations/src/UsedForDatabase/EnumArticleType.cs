/*
 * Lists article kinds with explicit values 1 to 13 and localized display names. Unlike the
 * husbandry enums it has no external codes, so the explicit number is each member's only numeric
 * identity.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Virtual enum for article type.
/// </summary>
[DataContract(Name = "EnumArticleType", Namespace = "http://www.livestock-registry.example/enumerations")]
public enum EnumArticleType
{
    /// <summary>
    /// Neu
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_New), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    New = 1,

    /// <summary>
    /// With New at 1, the enum default 0 names no member. Values 2 to 4 cover ear tag replacement
    /// for both ears, the left ear or the right ear.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_DoubleEarTagReplacement), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    DoubleEarTagReplacement = 2,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_LeftEarTagReplacement), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    LeftEarTagReplacement = 3,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_RightEarTagReplacement), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    RightEarTagReplacement = 4,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_OtherItem), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    OtherItem = 5,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_InventoryList), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    InventoryList = 6,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_StickyLabels), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    StickyLabels = 7,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_BankAccountingForm), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    BankAccountingForm = 8,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_FarmManagerInformation), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    FarmManagerInformation = 9,

    /// <summary>
    /// Chip and non-chip variants sit in adjacent pairs with the chip variant first: 10 and 11 for
    /// replacement, 12 and 13 for supplement.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_EarTagReplacementChip), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    EarTagReplacementChip = 10,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_EarTagReplacement), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    EarTagReplacement = 11,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_EarTagSupplementChip), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    EarTagSupplementChip = 12,

    /// <summary>
    /// EarTagSupplement, at 13, is the highest value. A new member needs an unused number, because
    /// C# accepts duplicate values and two names would then share one number.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleType_EarTagSupplement), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    EarTagSupplement = 13,
}
