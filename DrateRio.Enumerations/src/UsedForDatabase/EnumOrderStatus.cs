/*
 * Defines order states in which each member's ExternalKey equals its enum value, from Undefined at
 * 0 to Deleted at 7. Values after Undefined = 0 are assigned implicitly, so inserting a member
 * mid-list shifts the later values away from their keys, which stay fixed.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;
    [DataContract(Namespace = "http://www.animal-registry.example/enumerations", Name = nameof(EnumOrderStatus))]
    public enum EnumOrderStatus
    {
        /// <summary>
        /// Undefined has no Display attribute, unlike every other member here, so no resource
        /// caption is attached to it. It is also the default value of the type.
        /// </summary>
        [EnumMember]
        [ExternalKey(0)]
        Undefined = 0,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumOrderStatus_New))]
        [EnumMember]
        [ExternalKey(1)]
        New,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumOrderStatus_InDevelopment))]
        [EnumMember]
        [ExternalKey(2)]
        InDevelopment,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumOrderStatus_OrderedAtSupplier))]
        [EnumMember]
        [ExternalKey(3)]
        OrderedAtSupplier,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumOrderStatus_OrderedFromStock))]
        [EnumMember]
        [ExternalKey(4)]
        OrderedFromStock,
        /// <summary>
        /// Send is the sixth member counted from Undefined at 0, giving it value 5 and key 5.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumOrderStatus_Send))]
        [EnumMember]
        [ExternalKey(5)]
        Send,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumOrderStatus_Closed))]
        [EnumMember]
        [ExternalKey(6)]
        Closed,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumOrderStatus_Deleted))]
        [EnumMember]
        [ExternalKey(7)]
        Deleted,
    }
}
