using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Modes for occompanying documents
    /// </summary>
    [DataContract(Namespace = "http://www.taldara.ch/enumerations", Name="EnumAccompanyingDocumentMode")]
    public enum EnumAccompanyingDocumentMode
    {
        /// <summary> Unknown or undefined </summary>
        [Display(Name = "")]
        [EnumMember]
        Undefined = 0,
        /// <summary> Without Document </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAccompanyingDocumentMode_WithoutDocument")]
        [EnumMember]
        WithoutDocument = 1,
        /// <summary> With Document </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAccompanyingDocumentMode_WithDocument")] 
        [EnumMember]
        WithDocument = 2,
        /// <summary> Only document </summary>
        [EnumMember]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = "EnumAccompanyingDocumentMode_OnlyDocument")]
        OnlyDocument = 3
    }
}
