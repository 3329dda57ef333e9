/*
 * Two kinds of death notification stored as one byte, with external keys equal to their values
 * (Decease 0, Euthanize 1) and display names resolved from LocalizationForEnumerations.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.equidregistry.example/enumerations")]
    public enum EnumEquidDeathNotificationType : byte {
        /// <summary>
        /// Decease is 0, so a field of this type that was never set holds Decease.
        /// </summary>
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidDeathNotificationType_Decease))]
        [ExternalKey(0)]
        Decease = 0,
        [EnumMember()]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumEquidDeathNotificationType_Euthanize))]
        [ExternalKey(1)]
        Euthanize = 1
    }
}
