using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Virtual enum for Id mobiles, type of animal husbandry type of use extended.
/// </summary>
[DataContract(Name = "EnumAnimalHusbandryTypeOfUseExtended", Namespace = "http://www.livestock-registry.example/enumerations")]
public enum EnumAnimalHusbandryTypeOfUseExtended : byte
{  
    /// <summary>
    /// Mixed
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryTypeOfUseExtended_Mixed), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(4)]
    Mixed,

    /// <summary>
    /// Other
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryTypeOfUseExtended_Other), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(2)]
    Other,

    /// <summary>
    /// Milk
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryTypeOfUseExtended_Milk), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(1)]
    Milk,
}
