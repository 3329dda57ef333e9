/*
 * Kinds of equid pass, stored as one byte, each with an external key one above its value (from
 * Unknown 0 with key 1 up to Duplicate 3 with key 4) and a localized display name.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidPassType : byte {
        /// <summary>
        /// Unknown is the zero default, so a field that was never assigned reads as Unknown rather
        /// than FirstPass.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidPassType_Unknown))]
        [ExternalKey(1)]
        Unknown = 0,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidPassType_FirstPass))]
        [ExternalKey(2)]
        FirstPass = 1,
        /// <summary>
        /// Substitute 2 and Duplicate 3 are distinct members with keys 3 and 4.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidPassType_Substitute))]
        [ExternalKey(3)]
        Substitute = 2,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidPassType_Duplicate))]
        [ExternalKey(4)]
        Duplicate = 3,
    }
}
