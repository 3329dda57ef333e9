/*
 * Lists cattle history states 0 to 4, each with a Display resource key on
 * LocalizationForEnumerations.
 */
using System.ComponentModel.DataAnnotations;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Unlike the other enums here, it has no DataContract or EnumMember attributes. NotDefined
    /// holds 0, so an unset field reads as NotDefined.
    /// </summary>
    public enum EnumCattleHistoryState
    {
        [Display(Name = "EnumCattleHistoryState_NotDefined", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        NotDefined = 0,

        [Display(Name = "EnumCattleHistoryState_NotOk", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        NotOk = 1,

        [Display(Name = "EnumCattleHistoryState_TemporaryOk", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        TemporaryOk = 2,

        [Display(Name = "EnumCattleHistoryState_Ok", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Ok = 3,

        [Display(Name = "EnumCattleHistoryState_Lost", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Lost = 4,
    }
}
