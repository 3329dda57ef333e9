/*
 * Defines message states starting at Unknown = 1, with New, Read and Deleted following implicitly
 * as 2, 3 and 4. Zero matches no member, and inserting a member before Deleted renumbers it.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.ResourceFiles;
    public enum EnumMessageState
    {
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageState_Unknown))]
        [EnumMember]
        Unknown = 1,
        /// <summary>
        /// New is 2 only because it directly follows Unknown = 1.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageState_New))]
        [EnumMember]
        New,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageState_Read))]
        [EnumMember]
        Read,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumMessageState_Deleted))]
        [EnumMember]
        Deleted,
    }
}
