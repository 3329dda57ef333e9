/*
 * Sub-kinds of an equid notification, stored as one byte and labelled only through Display
 * attributes. Unlike the enums beside it, the type has no DataContract, no EnumMember and no
 * ExternalKey, so it has no second numbering. Its values run without gaps from 0 to 19.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using DrateRio.Enumerations.ResourceFiles;

    /// <summary>
    /// These numbers don't line up with EnumEquidNotificationType: Castration is 2 here but 26
    /// there, and 2 there means Slaughter, so converting one to the other by casting the number
    /// picks the wrong member; matching by name or an explicit table avoids that.
    /// </summary>
    public enum EnumEquidSubNotificationType : byte {
        /// <summary>
        /// Every value is explicit, so reordering members doesn't change stored numbers, but
        /// renaming a resource property breaks the nameof reference at compile time.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_Acquisition))]
        Acquisition = 0,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_BasicData))]
        BasicData = 1,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_Castration))]
        Castration = 2,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_Cession))]
        Cession = 3,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_Chip))]
        Chip = 4,
        /// <summary>
        /// Death is a single member here, while EnumEquidDeathNotificationType splits a death
        /// notification into Decease and Euthanize.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_Death))]
        Death = 5,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_GraphicalDescription))]
        GraphicalDescription = 6,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_LegacyVerbalDescription))]
        LegacyVerbalDescription = 7,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_LocationChangePending))]
        LocationChangePending = 8,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_Location))]
        Location = 9,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_Membership))]
        Membership = 10,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_PassIssued))]
        PassIssued = 11,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_PassIssuerPermission))]
        PassIssuerPermission = 12,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_PassOrder))]
        PassOrder = 13,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_Slaughter))]
        Slaughter = 14,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_TypeOfUse))]
        TypeOfUse = 15,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_UELN))]
        UELN = 16,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_Withers))]
        Withers = 17,
        /// <summary>
        /// RudimentaryDescription 18 and EquidBooking 19 follow Withers; a new member needs the
        /// next free number, 20, to leave existing stored values unchanged.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_RudimentaryDescription))]
        RudimentaryDescription = 18,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidSubNotificationType_EquidBooking))]
        EquidBooking = 19,
    }
}
