/*
 * Two height classes split at 148 cm according to their names, stored as one byte, with external
 * keys equal to the values 0 and 1.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidWithersClass : byte {
        /// <summary>
        /// LessOrEqualThan148cm is 0, so an unset field of this type reads as the lower class.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidWithersClass_LessOrEqualThan148cm))]
        [ExternalKey(0)]
        LessOrEqualThan148cm = 0,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidWithersClass_GreaterThan148cm))]
        [ExternalKey(1)]
        GreaterThan148cm = 1,
    }
}
