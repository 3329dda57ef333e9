/*
 * Lists kinds of cattle disease change as int values 0 to 2, with localized display names for the
 * two changes.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// No external file because of part of identification data
    /// </summary>
    public enum EnumCattleDiseaseType : int
    {
        /// <summary>
        /// Unlike the other members, this one names no resource type, so its Display name is used
        /// as written instead of being looked up in the localization resources.
        /// </summary>
        [EnumMember]
        [Display(Name = "")]
        Undefined = 0,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumCattleDiseaseType_BLZStateChanged")]
        BLZStateChanged = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumCattleDiseaseType_BVDStateChanged")]
        BVDStateChanged = 2,
    }
}
