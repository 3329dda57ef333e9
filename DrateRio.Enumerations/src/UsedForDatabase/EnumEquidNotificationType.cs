/*
 * Lists the notification kinds recorded for an equid, stored as one byte, each with a localized
 * display name and an ExternalKey number. The explicit values leave gaps (12 to 14, 20, 23 and 24
 * are absent), so a stored byte in a gap casts to an unnamed value that Enum.IsDefined rejects.
 * The external keys run ahead of the values by one or two until Decease_Euthanize, after which
 * both numbers agree, so translating between them has to read the attribute rather than add a
 * fixed offset.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidNotificationType : byte {
        /// <summary>
        /// Undefined is the zero default and carries external key -1, a number that no byte member
        /// value can take.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_Undefined))]
        [ExternalKey(-1)]
        Undefined = 0,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_BasicDataChange))]
        [ExternalKey(1)]
        BasicDataChange = 1,
        /// <summary>
        /// Slaughter is 2 but has key 3; no member holds key 2, so an incoming key 2 has no match
        /// here.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_Slaughter))]
        [ExternalKey(3)]
        Slaughter = 2,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_FirstRegistration))]
        [ExternalKey(4)]
        FirstRegistration = 3,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_Birth))]
        [ExternalKey(5)]
        Birth = 4,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_Import))]
        [ExternalKey(6)]
        Import = 5,
        /// <summary>
        /// From here the keys run two above the values (6 to 8, 7 to 9, through Pass 11 to 13),
        /// while from Slaughter to Import they ran one above; key 7 is skipped.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_LegacyVerbalDescription))]
        [ExternalKey(8)]
        LegacyVerbalDescription = 6,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_GraphicalDescription))]
        [ExternalKey(9)]
        GraphicalDescription = 7,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_OwnershipCession_National))]
        [ExternalKey(10)]
        OwnershipCession_National = 8,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_OwnershipAcquisition))]
        [ExternalKey(11)]
        OwnershipAcquisition = 9,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_ChipImplantation))]
        [ExternalKey(12)]
        ChipImplantation = 10,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_Pass))]
        [ExternalKey(13)]
        Pass = 11,
        /// <summary>
        /// LocationChange jumps from 11 to 15, leaving 12, 13 and 14 unused, and its key 17 keeps
        /// the two-higher offset, as do NewUeln 18, TypeOfUsageChange 19, DataRetrieval 20 and
        /// EquidMembership 21.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_LocationChange))]
        [ExternalKey(17)]
        LocationChange = 15,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_NewUeln))]
        [ExternalKey(18)]
        NewUeln = 16,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_TypeOfUsageChange))]
        [ExternalKey(19)]
        TypeOfUsageChange = 17,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_DataRetrieval))]
        [ExternalKey(20)]
        DataRetrieval = 18,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_EquidMembership))]
        [ExternalKey(21)]
        EquidMembership = 19,
        /// <summary>
        /// Value 20 and key 22 are both unused; LocationChangePending 21 and PassOrder 22 keep the
        /// two-higher keys 23 and 24.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_LocationChangePending))]
        [ExternalKey(23)]
        LocationChangePending = 21,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_PassOrder))]
        [ExternalKey(24)]
        PassOrder = 22,
        /// <summary>
        /// Decease_Euthanize jumps to 25, skipping 23 and 24, and from here to ImportAfterExport 30
        /// each value equals its external key.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_Decease_Euthanize))]
        [ExternalKey(25)]
        Decease_Euthanize = 25,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_Castration))]
        [ExternalKey(26)]
        Castration = 26,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_PassIssuerPermission))]
        [ExternalKey(27)]
        PassIssuerPermission = 27,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_Withers))]
        [ExternalKey(28)]
        Withers = 28,
        /// <summary>
        /// Cession is split into a national member (8, key 10) and this international one (29, key
        /// 29), so matching any ownership cession needs both members.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_OwnershipCession_International))]
        [ExternalKey(29)]
        OwnershipCession_International = 29,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidNotificationType_ImportAfterExport))]
        [ExternalKey(30)]
        ImportAfterExport = 30,
    }
}
