using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Defines the state of an animal's history.
/// </summary>
public enum EnumAnimalHistoryState
{
    /// <summary>
    /// NotDefined
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHistoryState_NotDefined), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    NotDefined,

    /// <summary>
    /// NotOk
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHistoryState_NotOk), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    NotOk,

    /// <summary>
    /// TemporaryOk
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHistoryState_TemporaryOk), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    TemporaryOk,

    /// <summary>
    /// Ok
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHistoryState_Ok), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    Ok,

    /// <summary>
    /// Lost
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHistoryState_Lost), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    Lost,
}
