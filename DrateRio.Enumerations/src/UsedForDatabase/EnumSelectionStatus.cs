/*
 * Lists selection states, with All next to Pending, Closed, Failed and Ignored, each paired with a
 * localized display name.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using DrateRio.Enumerations.ResourceFiles;

    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    public enum EnumSelectionStatus
    {
        /// <summary>
        /// Numbering starts at 1, so default(EnumSelectionStatus) is 0, which names no member; an
        /// unset field holds that unnamed value rather than All.
        /// </summary>
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSelectionStatus_All), ResourceType = typeof(LocalizationForEnumerations))]
        All = 1,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSelectionStatus_Pending), ResourceType = typeof(LocalizationForEnumerations))]
        Pending = 2,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSelectionStatus_Closed), ResourceType = typeof(LocalizationForEnumerations))]
        Closed = 3,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSelectionStatus_Failed), ResourceType = typeof(LocalizationForEnumerations))]
        Failed = 4,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSelectionStatus_Ignored), ResourceType = typeof(LocalizationForEnumerations))]
        Ignored = 5,
    }
}
