/*
 * Classifies when a death happened relative to birth, as a data contract enum with values 1 to 4
 * and Display resource keys on LocalizationForEnumerations. None of its members carries an
 * ExternalKey.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DrateRio.Enumerations.UsedForDatabase
{
    [DataContract(Name = "EnumCattleDeathBirthTime", Namespace = "http://www.cattle-registry.example/enumerations")]
    public enum EnumCattleDeathBirthTime
    {
        /// <summary>
        /// Values start at 1, so the default 0 matches no member, and the data contract serializer
        /// rejects it.
        /// </summary>
        [EnumMember]
        [Display(Name = "EnumCattleDeathBirthTime_DeathIn24Hours", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        DeathIn24Hours = 1,

        [EnumMember]
        [Display(Name = "EnumCattleDeathBirthTime_DeathAfter24Hours", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        DeathAfter24Hours = 2,

        [EnumMember]
        [Display(Name = "EnumCattleDeathBirthTime_DeathOnBirth", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        DeathOnBirth = 3,

        [EnumMember]
        [Display(Name = "EnumCattleDeathBirthTime_Unknown", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Unknown = 4,
    }
}
