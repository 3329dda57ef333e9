/*
 * Pending states of an equid's notifications, with an int underlying type unlike the byte enums
 * beside it, and external keys one above each value, from Ok 0 with key 1 up to 3 with key 4.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidNotificationState {
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationState_Ok))]
        [ExternalKey(1)]
        Ok = 0,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationState_LocationChangePending))]
        [ExternalKey(2)]
        LocationChangePending = 1,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationState_OwnershipAcquisitionPending))]
        [ExternalKey(3)]
        OwnershipAcquisitionPending = 2,
        /// <summary>
        /// Value 3 equals 1 | 2, but the type has no Flags attribute, so this is its own member for
        /// both pending at once, and its key 4 is not built from keys 2 and 3.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationState_LocationChangeAndAcquisitionPending))]
        [ExternalKey(4)]
        LocationChangeAndAcquisitionPending = 3,
    }
}
