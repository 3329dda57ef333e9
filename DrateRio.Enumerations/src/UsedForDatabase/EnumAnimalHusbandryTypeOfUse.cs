/*
 * Lists the husbandry use types. Each has a localized name and an external code that runs opposite
 * to its implicit declaration-order value, and no member has external code 3.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Virtual enum for Id mobiles, type of animal husbandry type of use.
/// </summary>
[DataContract(Name = "EnumAnimalHusbandryTypeOfUse", Namespace = "http://www.livestock-registry.example/enumerations")]
public enum EnumAnimalHusbandryTypeOfUse
{
    /// <summary>
    /// Mixed is value 0 but external code 4.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryTypeOfUse_Mixed), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(4)]
    Mixed,

    /// <summary>
    /// Cow is value 1 with external code 2.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryTypeOfUse_Cow), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(2)]
    Cow,

    /// <summary>
    /// MilkCow is value 2 with external code 1.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryTypeOfUse_MilkCow), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(1)]
    MilkCow,
}
