/*
 * Lists the ear tag kinds as int-backed values 1 to 25, each paired with a resource key that
 * LocalizationForEnumerations resolves to display text. Unlike EnumDataRetrievalSubject and
 * EnumDeliveryChannel, the type carries no DataContract attribute, only EnumMember on each member.
 * No member has value 0, so default(EnumEarTagType) is not a named member.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// EnumEarTagType
    /// </summary>
    public enum EnumEarTagType
    {
        /// <summary>
        /// Each Display key is the literal text "EnumEarTagType_" followed by the member name, not
        /// derived from the member, so renaming a member leaves its key and resource entry
        /// unchanged.
        /// </summary>
        [Display(Name = "EnumEarTagType_CattleTissueEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        CattleTissueEarTag = 1,
        [Display(Name = "EnumEarTagType_EringerTissueEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        EringerTissueEarTag = 2,
        [Display(Name = "EnumEarTagType_PigEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        PigEarTag = 3,
        [Display(Name = "EnumEarTagType_SheepEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SheepEarTag = 4,
        [Display(Name = "EnumEarTagType_GoatEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        GoatEarTag = 5,
        [Display(Name = "EnumEarTagType_GameEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        GameEarTag = 6,
        /// <summary>
        /// Values are not grouped by species: pig members sit at 3, 7, 10, 11, 17 and 23, so no
        /// numeric range picks out one species.
        /// </summary>
        [Display(Name = "EnumEarTagType_SmallPigEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SmallPigEarTag = 7,
        [Display(Name = "EnumEarTagType_SmallSheepEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SmallSheepEarTag = 8,
        [Display(Name = "EnumEarTagType_SmallGoatEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SmallGoatEarTag = 9,
        [Display(Name = "EnumEarTagType_CNFPigEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        CNFPigEarTag = 10,
        [Display(Name = "EnumEarTagType_SeldaDexPigEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SeldaDexPigEarTag = 11,
        [Display(Name = "EnumEarTagType_SeldaDexSheepEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SeldaDexSheepEarTag = 12,
        /// <summary>
        /// CattleEarTag (13) and CattleTissueEarTag (1) are separate values, as are EringerEarTag
        /// (14) and EringerTissueEarTag (2).
        /// </summary>
        [Display(Name = "EnumEarTagType_CattleEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        CattleEarTag = 13,
        [Display(Name = "EnumEarTagType_EringerEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        EringerEarTag = 14,
        [Display(Name = "EnumEarTagType_SheepDoubleEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SheepDoubleEarTag = 15,
        [Display(Name = "EnumEarTagType_GoatDoubleEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        GoatDoubleEarTag = 16,
        [Display(Name = "EnumEarTagType_BIOPigEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        BIOPigEarTag = 17,
        /// <summary>
        /// Members ending in Chip take 18, 19, 20, 22 and 24, interleaved with non-chip double
        /// tags, so chip variants differ only by member, not by any bit or range.
        /// </summary>
        [Display(Name = "EnumEarTagType_SheepDoubleEarTagChip", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SheepDoubleEarTagChip = 18,
        [Display(Name = "EnumEarTagType_GoatDoubleEarTagChip", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        GoatDoubleEarTagChip = 19,
        [Display(Name = "EnumEarTagType_SmallSheepDoubleEarTagChip", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SmallSheepDoubleEarTagChip = 20,
        [Display(Name = "EnumEarTagType_SmallGoatDoubleEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SmallGoatDoubleEarTag = 21,
        [Display(Name = "EnumEarTagType_SmallGoatDoubleEarTagChip", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SmallGoatDoubleEarTagChip = 22,
        [Display(Name = "EnumEarTagType_LidlPigEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        LidlPigEarTag = 23,
        [Display(Name = "EnumEarTagType_SeldaDexSheepDoubleEarTagChip", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SeldaDexSheepDoubleEarTagChip = 24,
        /// <summary>
        /// Numbers 1 to 25 are contiguous; because the underlying type is int, changing any number
        /// changes which member an existing integer value maps to, so a new kind needs a new
        /// number.
        /// </summary>
        [Display(Name = "EnumEarTagType_SmallSheepDoubleEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        SmallSheepDoubleEarTag = 25,
    }
}
