/*
 * Defines five card notification states with values 0 to 4. Each member carries an ExternalKey
 * equal to its own value and a Display resource key made of the type name, an underscore and the
 * member name, which DataAnnotations resolves through LocalizationForEnumerations.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Name and Namespace fix the data contract identity, so changing either alters the serialized
    /// form that peers expect.
    /// </summary>
    [DataContract(Name = "EnumCardNotificationState", Namespace = "http://www.cattle-registry.example/enumerations")]
    public enum EnumCardNotificationState
    {
        [EnumMember]
        [Extension.ExternalKey(0)]
        [Display(Name = "EnumCardNotificationState_Initial", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Initial = 0,

        [EnumMember]
        [Extension.ExternalKey(1)]
        [Display(Name = "EnumCardNotificationState_Successed", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Successed = 1,

        [EnumMember]
        [Extension.ExternalKey(2)]
        [Display(Name = "EnumCardNotificationState_Manuel", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Manuel = 2,

        [EnumMember]
        [Extension.ExternalKey(3)]
        [Display(Name = "EnumCardNotificationState_ReadyToPrint", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        ReadyToPrint = 3,

        [EnumMember]
        [Extension.ExternalKey(4)]
        [Display(Name = "EnumCardNotificationState_Printed", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Printed = 4,
    }

}
