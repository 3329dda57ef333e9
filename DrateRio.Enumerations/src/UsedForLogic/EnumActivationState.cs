/*
 * Gives an inactive and an active state as int values 0 and 1, each with a localized display name.
 * Inactive is 0, so an unset field of this type reads as inactive.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// No external file because of ColumnWise InputFormat
    /// </summary>
    public enum EnumActivationState : int
    {
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumActivationState_Inactive")]
        Inactive = 0,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumActivationState_Active")]
        Active = 1,
    }
}
