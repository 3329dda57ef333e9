/*
 * Lists the detail levels of a cattle stock view as int values 0 to 3. Each level has a localized
 * display name looked up by a key of the form type name, underscore, member name.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// No external file because of part of identification data
    /// </summary>
    public enum EnumDetailLevelForCattleStock : int
    {
        /// <summary>
        /// Overview is 0, so it is the level an unset field of this type holds.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumDetailLevelForCattleStock_Overview")]
        Overview = 0,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumDetailLevelForCattleStock_AnimalTraffic")]
        AnimalTraffic = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumDetailLevelForCattleStock_Ancestry")]
        Ancestry = 2,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumDetailLevelForCattleStock_TypeOfUse")]
        TypeOfUse = 3,
    }
}
