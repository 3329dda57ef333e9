/*
 * Defines five leaving reasons with fixed codes 1 to 5; each member is serialized by name and
 * shows localized text through its resource key in LocalizationForEnumerations.
 */
using System.ComponentModel.DataAnnotations; 
using System.Runtime.Serialization; 
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Translation see <seealso cref="LocalizationForEnumerations"/>
    /// </summary>
    [DataContract(Name = "EnumCattleLeavingReason", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumCattleLeavingReason
    {
        /// <summary>
        /// No member has the value 0, so default(EnumCattleLeavingReason) or an unset field holds
        /// 0, which Enum.IsDefined reports as undefined.
        /// </summary>
        [EnumMember, Display(Name = "EnumCattleLeavingReason_OtherAnimalHusbandry", ResourceType = typeof(LocalizationForEnumerations))]
        OtherAnimalHusbandry = 1,
        [EnumMember, Display(Name = "EnumCattleLeavingReason_Slaughtery", ResourceType = typeof(LocalizationForEnumerations))]
        Slaughtery = 2,
        [EnumMember, Display(Name = "EnumCattleLeavingReason_Exhibition", ResourceType = typeof(LocalizationForEnumerations))]
        Exhibition = 3,
        [EnumMember, Display(Name = "EnumCattleLeavingReason_Market", ResourceType = typeof(LocalizationForEnumerations))]
        Market = 4,
        /// <summary>
        /// Adding the next member as 6 keeps the existing codes 1 to 5 unchanged.
        /// </summary>
        [EnumMember, Display(Name = "EnumCattleLeavingReason_Summering", ResourceType = typeof(LocalizationForEnumerations))]
        Summering = 5
    }
}
