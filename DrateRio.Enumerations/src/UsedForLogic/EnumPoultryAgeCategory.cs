/*
 * Poultry age categories as int values 0 to 3. The three real categories take localized display
 * names from the resource class, and all members serialize by member name.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    public enum EnumPoultryAgeCategory
    {
        /// <summary>
        /// Undefined shows a single space instead of a resource text, so lists show a blank entry.
        /// As value 0, it is also what an unset field holds.
        /// </summary>
        [Display(Name = " ")]
        [EnumMember]
        Undefined = 0,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultryAgeCategory_DayChick))]
        [EnumMember]
        DayChick = 1,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultryAgeCategory_Breeding))]
        [EnumMember]
        Breeding = 2,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultryAgeCategory_Production))]
        [EnumMember]
        Production = 3,
    }
}
