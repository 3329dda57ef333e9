/*
 * Lists settlement states, from Pending through TransferedToSage, XmlCreated and PdfCreated to
 * Ignored and Failed, each paired with a localized display name.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using DrateRio.Enumerations.ResourceFiles;

    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    public enum EnumSettlementStatus
    {
        /// <summary>
        /// Pending is 1, so 0, the default for an unset field, names no member.
        /// </summary>
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSettlementStatus_Pending), ResourceType = typeof(LocalizationForEnumerations))]
        Pending = 1,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSettlementStatus_TransferedToSage), ResourceType = typeof(LocalizationForEnumerations))]
        TransferedToSage = 2,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSettlementStatus_XmlCreated), ResourceType = typeof(LocalizationForEnumerations))]
        XmlCreated = 3,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSettlementStatus_PdfCreated), ResourceType = typeof(LocalizationForEnumerations))]
        PdfCreated = 4,

        /// <summary>
        /// Ignored and Failed are 5 and 6 here, the reverse of their order in EnumSelectionStatus,
        /// so the two enums' numbers cannot be converted into each other by value.
        /// </summary>
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSettlementStatus_Ignored), ResourceType = typeof(LocalizationForEnumerations))]
        Ignored = 5,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSettlementStatus_Failed), ResourceType = typeof(LocalizationForEnumerations))]
        Failed = 6,
    }
}
