/*
 * Lists the reasons a sheep can leave, stored in a byte, so every value must stay within 0 to 255.
 * Each member carries a data contract entry, a localized display name keyed as type name,
 * underscore, member name, and an ExternalKey equal to its own numeric value.
 */
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Used for database and service interface
    /// </summary>
    [DataContract(Name = "EnumSheepLeavingReason", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumSheepLeavingReason : byte
    {
        /// <summary>
        /// Undefined is value 0, which is the value any unset field of this type holds.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepLeavingReason_Undefined")]
        [ExternalKey(0)]
        Undefined = 0,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepLeavingReason_OtherAnimalHusbandry")]
        [ExternalKey(1)]
        OtherAnimalHusbandry = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepLeavingReason_Slaughtery")]
        [ExternalKey(2)]
        Slaughtery = 2,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepLeavingReason_Exhibition")]
        [ExternalKey(3)]
        Exhibition = 3,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepLeavingReason_Summering")]
        [ExternalKey(4)]
        Summering = 4,
    }
}
