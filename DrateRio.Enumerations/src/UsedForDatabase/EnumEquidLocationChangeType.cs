/*
 * Three directions of a location change relative to Switzerland, stored as one byte, each with an
 * external key one above its value; for example, IntoSwitzerland 2 has key 3.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    /// <summary>
    /// This data contract namespace differs from the one the other enums here use, so its
    /// serialized XML is qualified differently; changing the string changes what serialized peers
    /// must expect.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Common.Enumerations.UsedForDatabase")]
    public enum EnumEquidLocationChangeType : byte {
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidLocationChangeType_InSwitzerland))]
        [ExternalKey(1)]
        InSwitzerland = 0,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidLocationChangeType_OutOfSwitzerland))]
        [ExternalKey(2)]
        OutOfSwitzerland = 1,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidLocationChangeType_IntoSwitzerland))]
        [ExternalKey(3)]
        IntoSwitzerland = 2,
    }
}
