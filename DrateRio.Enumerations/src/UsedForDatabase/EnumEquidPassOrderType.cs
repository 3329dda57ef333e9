/*
 * Forms in which a pass can be ordered, stored as one byte, with external keys equal to the
 * values.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidPassOrderType : byte {
        /// <summary>
        /// Not_Migratable is 0, so an unset field of this type reads as Not_Migratable; the
        /// underscore is part of both the member name and its resource key.
        /// </summary>
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidPassOrderType_Not_Migratable), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(0)]
        Not_Migratable = 0,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidPassOrderType_Hardcopy), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(1)]
        Hardcopy = 1,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidPassOrderType_PDF), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(2)]
        PDF = 2
    }
}
