using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Type of address
    /// </summary>
    [DataContract(Namespace = "http://www.taldara.ch/enumerations", Name = "EnumAddressType")]
    public enum EnumAddressType
    {
        /// <summary> Post address </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAddressType_PostAddress")]
        [EnumMember]
        [ExternalKey(0)]
        PostAddress = 0,
        /// <summary> Invoice address </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAddressType_InvoiceAddress")]
        [EnumMember]
        [ExternalKey(1)]
        InvoiceAddress = 1
    }
}
