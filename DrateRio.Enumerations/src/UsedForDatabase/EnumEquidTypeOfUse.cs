/*
 * Kinds of use of an equid, stored as one byte, with localized names and external keys that don't
 * follow the values.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidTypeOfUse : byte {
        /// <summary>
        /// Undefined 0 has key -1, Nutztier 1 keeps key 1 and Heimtier 2 has key 0, so an external
        /// key of 0 means Heimtier, not the default.
        /// </summary>
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidTypeOfUse_Undefined), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(-1)]
        Undefined = 0,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidTypeOfUse_Nutztier), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(1)]
        Nutztier = 1,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidTypeOfUse_Heimtier), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(0)]
        Heimtier = 2,
    }
}
