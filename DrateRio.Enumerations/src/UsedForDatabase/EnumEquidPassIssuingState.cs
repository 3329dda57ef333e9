/*
 * Steps of issuing an equid pass, stored as one byte, with external keys equal to the values 0 to
 * 3 and display names from LocalizationForEnumerations; giving Name before ResourceType in the
 * Display attributes makes no difference to the lookup.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidPassIssuingState : byte {
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidPassIssuingState_NotStarted), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(0)]
        NotStarted = 0,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidPassIssuingState_Ordered), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(1)]
        Ordered = 1,
        /// <summary>
        /// OrderedAndIssued 2 and JustIssued 3 are separate members, so a pass issued without an
        /// order is told apart from one issued after an order.
        /// </summary>
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidPassIssuingState_OrderedAndIssued), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(2)]
        OrderedAndIssued = 2,
        [EnumMember()]
        [Display(Name = nameof(LocalizationForEnumerations.EnumEquidPassIssuingState_JustIssued), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(3)]
        JustIssued = 3,
    }
}
