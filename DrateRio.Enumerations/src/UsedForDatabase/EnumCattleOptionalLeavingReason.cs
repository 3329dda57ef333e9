/*
 * Lists optional leaving causes with explicit codes: 0 for none, 1 to 8 for specific causes and 99
 * for others. Unlike the leaving reasons, 0 is a named member here, so a default or unset value
 * reads as NotDefined rather than as an undefined number. Each member is serialized by name and
 * shows localized text through its resource key.
 */
using System.ComponentModel.DataAnnotations; 
using System.Runtime.Serialization; 
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Translation see <seealso cref="LocalizationForEnumerations"/>
    /// </summary>
    [DataContract(Name = "EnumCattleOptionalLeavingReason", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumCattleOptionalLeavingReason
    {
        /// <summary>
        /// No Reason defined.
        /// </summary>
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_NotDefined", ResourceType = typeof(LocalizationForEnumerations))]
        NotDefined = 0,
        /// <summary>
        /// Specific causes start at 1, so none of them can be confused with the NotDefined default
        /// of 0.
        /// </summary>
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_MetabolismMalfunction", ResourceType = typeof(LocalizationForEnumerations))]
        MetabolismMalfunction = 1,
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_BadReproductivePerformance", ResourceType = typeof(LocalizationForEnumerations))]
        BadReproductivePerformance = 2,
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_CalvingMalfunction", ResourceType = typeof(LocalizationForEnumerations))]
        CalvingMalfunction = 3,
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_DugsSickness", ResourceType = typeof(LocalizationForEnumerations))]
        DugsSickness = 4,
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_PeripheralJointsSickness", ResourceType = typeof(LocalizationForEnumerations))]
        PeripheralJointsSickness = 5,
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_BadPerformance", ResourceType = typeof(LocalizationForEnumerations))]
        BadPerformance = 6,
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_Injuries", ResourceType = typeof(LocalizationForEnumerations))]
        Injuries = 7,
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_RemountingHerd", ResourceType = typeof(LocalizationForEnumerations))]
        RemountingHerd = 8,
        /// <summary>
        /// Others sits at 99, leaving 9 to 98 unused; a value cast from that range is undefined, so
        /// Enum.IsDefined for (EnumCattleOptionalLeavingReason)9 returns false.
        /// </summary>
        [EnumMember, Display(Name = "EnumCattleOptionalLeavingReason_Others", ResourceType = typeof(LocalizationForEnumerations))]
        Others = 99
    }
}
