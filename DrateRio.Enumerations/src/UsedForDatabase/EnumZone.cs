/*
 * Lists zones as int values 0 to 9 in declaration order, each with a data contract entry and a
 * localized display name keyed as type name, underscore, member name. Each zone is also paired
 * with an ExternalKey that follows a different numbering. The numeric value and the external key
 * cannot be derived from each other by arithmetic, because the pairing exists only in these
 * attributes.
 */
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Used for database and service interface
    /// </summary>
    [DataContract(Name = "EnumZone", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumZone : int
    {
        /// <summary>
        /// Unknown holds 0, the value of any unset field, yet carries external key 99, so the value
        /// 0 and the external number 99 refer to the same member.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_Unknown")]
        [ExternalKey(99)]
        Unknown = 0,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_Hills")]
        [ExternalKey(41)]
        Hills = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_Mountain01")]
        [ExternalKey(51)]
        Mountain01 = 2,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_Mountain02")]
        [ExternalKey(52)]
        Mountain02 = 3,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_Mountain03")]
        [ExternalKey(53)]
        Mountain03 = 4,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_Mountain04")]
        [ExternalKey(54)]
        Mountain04 = 5,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_Summering")]
        [ExternalKey(61)]
        Summering = 6,

        /// <summary>
        /// Valley has value 7 but carries external key 31, the lowest key in the type. Sorting by
        /// value and sorting by key therefore give different orders: Valley comes after Summering
        /// (6, key 61) by value but before every other member by key.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_Valley")]
        [ExternalKey(31)]
        Valley = 7,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_ForeignAncestralZoneForSummeringAnh")]
        [ExternalKey(77)]
        ForeignAncestralZoneForSummeringAnh = 8,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumZone_ForeignNonAncestralZoneForSummeringAnh")]
        [ExternalKey(79)]
        ForeignNonAncestralZoneForSummeringAnh = 9,
    }
}
