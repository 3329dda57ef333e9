/*
 * Lists the kinds of sheep notification as byte values 0 to 12, numbered without gaps in
 * declaration order. Because the type is a data contract, the contract serializer writes these
 * members by name under the stated contract name and namespace. It can write only values that
 * match a member marked EnumMember. Each member's ExternalKey repeats its numeric value, and its
 * display name is resolved from the localization resource type by a key built from the type and
 * member names.
 */
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Used for database and service interface
    /// </summary>
    [DataContract(Name = "EnumSheepNotificationType", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumSheepNotificationType : byte
    {
        /// <summary>
        /// FirstRegistration takes value 0, so an unset field of this type reads as a first
        /// registration; no separate undefined member is declared here.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_FirstRegistration")]
        [ExternalKey(0)]
        FirstRegistration = 0,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_Birth")]
        [ExternalKey(1)]
        Birth = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_DeathBirth")]
        [ExternalKey(2)]
        DeathBirth = 2,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_Import")]
        [ExternalKey(3)]
        Import = 3,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_Arrival")]
        [ExternalKey(4)]
        Arrival = 4,

        /// <summary>
        /// Each resource key, this one included, must exist as a property on the localization
        /// resource type, because Display.GetName throws InvalidOperationException for a key it
        /// cannot resolve.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_ImportSwissEarTag")]
        [ExternalKey(5)]
        ImportSwissEarTag = 5,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_Leaving")]
        [ExternalKey(6)]
        Leaving = 6,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_Export")]
        [ExternalKey(7)]
        Export = 7,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_Deceased")]
        [ExternalKey(8)]
        Deceased = 8,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_OnFarmSlaughter")]
        [ExternalKey(9)]
        OnFarmSlaughter = 9,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_Slaughter")]
        [ExternalKey(10)]
        Slaughter = 10,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_SireRegistration")]
        [ExternalKey(11)]
        SireRegistration = 11,

        /// <summary>
        /// TypeOfUse is the highest value, 12, which is far below the byte limit of 255 that any
        /// added member must respect.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepNotificationType_TypeOfUse")]
        [ExternalKey(12)]
        TypeOfUse = 12,
    }
}
