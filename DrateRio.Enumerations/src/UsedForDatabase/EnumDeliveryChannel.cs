/*
 * Names the two ways a delivery can be made, serialized under the same data contract namespace as
 * the other enumerations and shown through localized resource keys.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// EnumDeliveryChannel
    /// </summary>
    [DataContract(Namespace = "http://www.animal-registry.example/enumerations", Name ="EnumDeliveryChannel")]
    public enum EnumDeliveryChannel
    {
        /// <summary>
        /// Numbering starts at 1, so the enum's default value 0 matches no member.
        /// </summary>
        [Display(Name = "EnumDeliveryChannel_DeliveryByTaldara", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        DeliveryByTaldara = 1,
        [Display(Name = "EnumDeliveryChannel_DeliveryBySupplier", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        DeliveryBySupplier = 2,
    }
}
