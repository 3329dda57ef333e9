/*
 * Defines message categories as explicit integers 1 to 13, each with a resource-backed caption and
 * an EnumMember attribute. No member is 0, so a default-initialized variable of this type holds a
 * number that matches no member, not even Unknown. The type itself carries no DataContract
 * attribute, so no contract namespace or name is set for it here.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.ResourceFiles;
    public enum EnumMessageCategory
    {
        /// <summary>
        /// Unknown is 1, not 0, so a test for Unknown does not catch an unset value.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_Unknown))]
        [EnumMember]
        Unknown = 1,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_SlaughterBatchFileResult))]
        [EnumMember]
        SlaughterBatchFileResult = 2,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_MeatImportContingent))]
        [EnumMember]
        MeatImportContingent = 3,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_CattlePassReport))]
        [EnumMember]
        CattlePassReport = 4,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_AlreadyRemovedMemberships))]
        [EnumMember]
        AlreadyRemovedMemberships = 5,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_Equid))]
        [EnumMember]
        Equid = 6,
        /// <summary>
        /// Values run without a gap from 1 to 13, so the next free value after GoatDataExport is
        /// 14. Since each number is explicit, moving lines does not renumber anything.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_CattleDataExport))]
        [EnumMember]
        CattleDataExport = 7,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_AccompanyingDocument))]
        [EnumMember]
        AccompanyingDocument = 8,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_PoultryExaminationForm))]
        [EnumMember]
        PoultryExaminationForm = 9,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_CattleMassArrival))]
        [EnumMember]
        CattleMassArrival = 10,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_Order))]
        [EnumMember]
        Order = 11,
        /// <summary>
        /// SheepDataExport (12) and GoatDataExport (13) sit apart from CattleDataExport (7), so the
        /// export categories do not form one contiguous range.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_SheepDataExport))]
        [EnumMember]
        SheepDataExport = 12,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageCategory_GoatDataExport))]
        [EnumMember]
        GoatDataExport = 13,
    }
}
