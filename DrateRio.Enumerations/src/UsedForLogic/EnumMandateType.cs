/*
 * Chooses which mandates to include (all, deleted or active) as int values 1 to 3, with localized
 * display names and data-contract serialization by member name.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// No member has value 0, so an unset field holds a value that names no option and must be set
    /// explicitly.
    /// </summary>
    public enum EnumMandateType : int
    {
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumMandateType_All))]
        [EnumMember]
        All = 1,

        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumMandateType_Deleted))]
        [EnumMember]
        Deleted = 2,

        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumMandateType_Activ))]
        [EnumMember]
        Activ = 3
    }
}
