/*
 * Gives the sizes of ear tag text, numbered 0 to 3, with localized names for the three real sizes.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Eartagtext type
    /// </summary>
    public enum EnumEarTagTextType
    {
        /// <summary>
        /// Undefined is the default value and, unlike the other members, has no Display attribute,
        /// so it has no localized name.
        /// </summary>
        [EnumMember]
        Undefined = 0,
        [Display(Name = "EnumEarTagTextType_EightCharacters", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        EightCharacters = 1,
        [Display(Name = "EnumEarTagTextType_TwentyCharacters", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        TwentyCharacters = 2,
        [Display(Name = "EnumEarTagTextType_FourtyCharacters", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        FourtyCharacters = 3
    }
}
