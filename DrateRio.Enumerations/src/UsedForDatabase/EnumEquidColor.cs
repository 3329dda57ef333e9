/*
 * Lists equid coat colours as single-byte values, each tagged with a display name taken from the
 * LocalizationForEnumerations property that Name points at and with an ExternalKey number that may
 * differ from its own value. EnumMember on each member lets the data contract serializer write it
 * by name under the given XML namespace.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidColor : byte {
        /// <summary>
        /// Unclassified is the zero default of the type, yet its external key is 99, so key and
        /// value can't be assumed equal: Rappe 1 keeps key 1, but Braun 2 has key 3.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidColor_Unclassified))]
        [ExternalKey(99)]
        Unclassified = 0,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidColor_Rappe))]
        [ExternalKey(1)]
        Rappe = 1,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidColor_Braun))]
        [ExternalKey(3)]
        Braun = 2,
        /// <summary>
        /// From Fuchs on the values are implicit, each one more than the one before: Fuchs 3,
        /// Schimmel 4, Schecke 5, Grau 6, OtherColor 7. Inserting a member here shifts every later
        /// stored value.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidColor_Fuchs))]
        [ExternalKey(5)]
        Fuchs,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidColor_Schimmel))]
        [ExternalKey(7)]
        Schimmel,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidColor_Schecke))]
        [ExternalKey(8)]
        Schecke,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidColor_Grau))]
        [ExternalKey(9)]
        Grau,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidColor_OtherColor))]
        [ExternalKey(10)]
        OtherColor
    }
}
