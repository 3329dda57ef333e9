using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Defines the bookingstate.
/// </summary>
[DataContract(Name = "EnumBookingState", Namespace = "http://www.livestock-registry.example/enumerations")]
public enum EnumBookingState
{
    /// <summary>
    /// Default
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.Empty), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    Default = 1,

    /// <summary>
    /// Storniert
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumBookingState_Storniert), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    Storniert = 2,

    /// <summary>
    /// Storno
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumBookingState_Storno), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    Storno = 3,
}
