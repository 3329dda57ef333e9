/*
 * Enumerates notification kinds as codes 1 to 18 without gaps, each marked for data contract
 * serialization and tied to a localized display name. EnumMember without a Value makes the
 * serializer write the member name, so renaming a member changes serialized data even though its
 * integer stays the same. The Display Name is a literal resource key, looked up as a property of
 * LocalizationForEnumerations, so it does not follow a rename of the member.
 */
using System.ComponentModel.DataAnnotations; 
using System.Runtime.Serialization; 
using DrateRio.Enumerations.ResourceFiles; 

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Translation see <seealso cref="LocalizationForEnumerations"/>
    /// </summary>
    [DataContract(Name = "EnumCattleNotificationType", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumCattleNotificationType
    {
        /// <summary>
        /// As in the leaving reasons, 0 has no member, so an unassigned value of this type is not a
        /// defined notification type.
        /// </summary>
        [EnumMember, Display(Name = "EnumCattleNotificationType_Birth", ResourceType = typeof(LocalizationForEnumerations))]
        Birth = 1,
        [EnumMember, Display(Name = "EnumCattleNotificationType_Arrival", ResourceType = typeof(LocalizationForEnumerations))]
        Arrival = 2,
        [EnumMember, Display(Name = "EnumCattleNotificationType_Leaving", ResourceType = typeof(LocalizationForEnumerations))]
        Leaving = 3,
        [EnumMember, Display(Name = "EnumCattleNotificationType_Slaughtering", ResourceType = typeof(LocalizationForEnumerations))]
        Slaughtering = 4,
        [EnumMember, Display(Name = "EnumCattleNotificationType_Deceased", ResourceType = typeof(LocalizationForEnumerations))]
        Deceased = 5,
        [EnumMember, Display(Name = "EnumCattleNotificationType_Import", ResourceType = typeof(LocalizationForEnumerations))]
        Import = 6,
        [EnumMember, Display(Name = "EnumCattleNotificationType_Deformation", ResourceType = typeof(LocalizationForEnumerations))]
        Deformation = 7,
        [EnumMember, Display(Name = "EnumCattleNotificationType_NameChanged", ResourceType = typeof(LocalizationForEnumerations))]
        NameChanged = 8,
        [EnumMember, Display(Name = "EnumCattleNotificationType_Export", ResourceType = typeof(LocalizationForEnumerations))]
        Export = 9,
        /// <summary>
        /// Each key is the type name, an underscore and the member name, here
        /// EnumCattleNotificationType_ImportSwissEarTag; if the resource class lacks that key,
        /// reading the display name throws at run time.
        /// </summary>
        [EnumMember, Display(Name = "EnumCattleNotificationType_ImportSwissEarTag", ResourceType = typeof(LocalizationForEnumerations))]
        ImportSwissEarTag = 10,
        /// <summary>
        /// CommuteStart and CommuteStop are separate codes, 11 and 12; nothing in the enum links
        /// them as a pair.
        /// </summary>
        [EnumMember, Display(Name = "EnumCattleNotificationType_CommuteStart", ResourceType = typeof(LocalizationForEnumerations))]
        CommuteStart = 11,
        [EnumMember, Display(Name = "EnumCattleNotificationType_CommuteStop", ResourceType = typeof(LocalizationForEnumerations))]
        CommuteStop = 12,
        [EnumMember, Display(Name = "EnumCattleNotificationType_YardSlaughter", ResourceType = typeof(LocalizationForEnumerations))]
        YardSlaughter = 13,
        [EnumMember, Display(Name = "EnumCattleNotificationType_TypeOfUse", ResourceType = typeof(LocalizationForEnumerations))]
        TypeOfUse = 14,
        [EnumMember, Display(Name = "EnumCattleNotificationType_DeathBirth", ResourceType = typeof(LocalizationForEnumerations))]
        DeathBirth = 15,
        [EnumMember, Display(Name = "EnumCattleNotificationType_Bull", ResourceType = typeof(LocalizationForEnumerations))]
        Bull = 16,
        [EnumMember, Display(Name = "EnumCattleNotificationType_LongNameChanged", ResourceType = typeof(LocalizationForEnumerations))]
        LongNameChanged = 17,
        /// <summary>
        /// DataMigration = 18 ends the range; casting 19 to this type succeeds but yields a value
        /// that matches no member and has no resource key.
        /// </summary>
        [EnumMember, Display(Name = "EnumCattleNotificationType_DataMigration", ResourceType = typeof(LocalizationForEnumerations))]
        DataMigration = 18
    }
}
