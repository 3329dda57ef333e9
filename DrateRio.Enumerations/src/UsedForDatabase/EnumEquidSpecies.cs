/*
 * Equid species, stored as one byte, with localized display names and external keys.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidSpecies : byte {
        /// <summary>
        /// Undefined 0 and Pferd 1 have swapped external keys (1 and 0) and key 2 is unused, while
        /// Esel, Maultier and Maulesel run one above their values. A conversion by offset would map
        /// Pferd to the wrong key, so the ExternalKey attribute has to be read for each member.
        /// </summary>
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidSpecies_Undefined), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(1)]
        Undefined = 0,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidSpecies_Pferd), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(0)]
        Pferd = 1,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidSpecies_Esel), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(3)]
        Esel = 2,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidSpecies_Maultier), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(4)]
        Maultier = 3,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidSpecies_Maulesel), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(5)]
        Maulesel = 4,
    }
}
