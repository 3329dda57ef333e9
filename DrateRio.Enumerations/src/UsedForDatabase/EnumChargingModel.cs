/*
 * Defines the charging models as a byte-backed enumeration. Its members are serialized by name
 * through the data contract, show localized display names, and carry an integer key taken from
 * their own value.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    [DataContract(Name = "EnumChargingModel", Namespace = "http://schemas.cattleregistry.example/enumerations")]
    public enum EnumChargingModel : byte
    {
        /// <summary>
        /// Each key is the member's own value cast to int, so the keys are 0, 1 and 2 and shift
        /// with the members if the list is reordered. The byte base allows at most 256 members.
        /// </summary>
        [Display(Name = nameof(LocalizationForEnumerations.EnumChargingModel_NoChargingModel), ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey((int)EnumChargingModel.NoChargingModel)]
        NoChargingModel,
        [Display(Name = nameof(LocalizationForEnumerations.EnumChargingModel_PerLivestock), ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey((int)EnumChargingModel.PerLivestock)]
        PerLivestock,
        [Display(Name = nameof(LocalizationForEnumerations.EnumChargingModel_NumberOfMembers), ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey((int)EnumChargingModel.NumberOfMembers)]
        NumberOfMembers

    }
}
