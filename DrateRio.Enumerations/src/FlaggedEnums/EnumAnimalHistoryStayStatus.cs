using DrateRio.Enumerations.ResourceFiles;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.FlaggedEnums
{
    /// <summary>
    /// This enum stores all available stay status flags for datasets from the table cattle history.
    /// </summary>
    [Flags]
    [DataContract(Namespace = "http://www.taldara.ch/enumerations", Name = "EnumCattleHistoryStayFlag")]
    public enum EnumCattleHistoryStayStatus
    {
        /// <summary>
        /// Default status. No issues related to the correctness of the data were found.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_Default")]
        [EnumMember]
        Default = 0,

        /// <summary>
        /// No issues related to the correctness of the data were found.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_Ok")]
        [EnumMember]
        Ok = 1 << 0, 

        /// <summary>
        /// Datasets must not overlap, because the animal can't be stayed in two husbandries at the same time.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_Overlapping")]
        [EnumMember]
        Overlapping = 1 << 1, 

        /// <summary>
        /// Missing leaving for dataset.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_MissingLeaving")]
        [EnumMember]
        MissingLeaving = 1 << 2,

        /// <summary>
        /// An animal can't enter after it's death.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_EntryAfterDeath")]
        [EnumMember]
        EntryAfterDeath = 1 << 3,

        /// <summary>
        /// The source husbandry in the source row is not equal to the target husbandry in the previous row.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_InvalidSourceHusbandry")]
        [EnumMember]
        InvalidSourceHusbandry = 1 << 4, 

        /// <summary>
        /// A dataset must have a preceding birth dataset.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_MissingBirth")]
        [EnumMember]
        MissingBirth = 1 << 5, 

        /// <summary>
        /// A dataset must have a preceding stay dataset.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_MissingStay")]
        [EnumMember]
        MissingStay = 1 << 6, 

        /// <summary>
        /// Animal imports are only possible when the animal is moved to Switzerland and therefore is not already in Switzerland.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_ImportingWhenInSwitzerland")]
        [EnumMember]
        ImportingWhenInSwitzerland = 1 << 7, 

        /// <summary>
        /// An export dataset must be followed by an import dataset.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_ExportMustBeFollowedByImport")]
        [EnumMember]
        ExportMustBeFollowedByImport = 1 << 8, 

        /// <summary>
        /// An animal must only have one birth dataset. Every other birth datasets are invalid.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_BirthIsNotFirst")]
        [EnumMember]
        BirthIsNotFirst = 1 << 9, 

        /// <summary>
        /// Dataset the failure because there is a time gap between two datasets.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumCattleHistoryStayFlag_TimeGap")]
        [EnumMember]
        TimeGap = 1 << 10
    }


    /// <summary>
    /// This enum stores all available stay status flags for datasets from the table animal history.
    /// </summary>
    [Flags]
    [DataContract(Namespace = "http://www.taldara.ch/enumerations", Name = "EnumAnimalHistoryStayStatus")]
    public enum EnumAnimalHistoryStayStatus
    {
        /// <summary>
        /// Default status. No issues related to the correctness of the data were found.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_None")]
        [EnumMember]
        None = 0,

        /// <summary>
        /// No issues related to the correctness of the data were found.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_Ok")]
        [EnumMember]
        Ok = 1 << 0, 

        /// <summary>
        /// Datasets must not overlap, because the animal can't be stayed in two husbandries at the same time.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_Overlapping")]
        [EnumMember]
        Overlapping = 1 << 1, 

        /// <summary>
        /// Missing leaving for dataset.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_MissingLeaving")]
        [EnumMember]
        MissingLeaving = 1 << 2,

        /// <summary>
        /// An animal can't enter after it's death.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_EntryAfterDeath")]
        [EnumMember]
        EntryAfterDeath = 1 << 3,

        /// <summary>
        /// The source husbandry in the source row is not equal to the target husbandry in the previous row.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_InvalidSourceHusbandry")]
        [EnumMember]
        InvalidSourceHusbandry = 1 << 4, 

        /// <summary>
        /// A dataset must have a preceding birth dataset.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_MissingBirth")]
        [EnumMember]
        MissingBirth = 1 << 5, 

        /// <summary>
        /// A dataset must have a preceding stay dataset.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_MissingStay")]
        [EnumMember]
        MissingStay = 1 << 6, 

        /// <summary>
        /// Animal imports are only possible when the animal is moved to Switzerland and therefore is not already in Switzerland.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_ImportingWhenInSwitzerland")]
        [EnumMember]
        ImportingWhenInSwitzerland = 1 << 7, 

        /// <summary>
        /// An export dataset must be followed by an import dataset.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_ExportMustBeFollowedByImport")]
        [EnumMember]
        ExportMustBeFollowedByImport = 1 << 8, 

        /// <summary>
        /// An animal must only have one birth dataset. Every other birth datasets are invalid.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_BirthIsNotFirst")]
        [EnumMember]
        BirthIsNotFirst = 1 << 9, 

        /// <summary>
        /// Dataset the failure because there is a time gap between two datasets.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAnimalHistoryStayStatus_TimeGap")]
        [EnumMember]
        TimeGap = 1 << 10
    }
}
