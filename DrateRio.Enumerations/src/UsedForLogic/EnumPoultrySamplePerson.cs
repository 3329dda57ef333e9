/*
 * Lists who takes a poultry sample, as int values 0 to 2, with localized display names and
 * serialization by member name.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    public enum EnumPoultrySamplePerson
    {
        /// <summary>
        /// Undefined is value 0, the default of an unset field, and it has its own localized text.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySamplePerson_Undefined))]
        [EnumMember]
        Undefined = 0,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySamplePerson_Farmer))]
        [EnumMember]
        Farmer = 1,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySamplePerson_Veterinary))]
        [EnumMember]
        Veterinary = 2,
    }
}
