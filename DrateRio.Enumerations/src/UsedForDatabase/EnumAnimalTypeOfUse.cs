/*
 * Lists animal use types on a byte backing, so values must fit 0 to 255. Each member pairs a
 * localized name with an external code that counts down while the implicit value counts up.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Virtual enum for Id mobiles, type of animal use.
/// </summary>
[DataContract(Name = "EnumAnimalTypeOfUse", Namespace = "http://www.livestock-registry.example/enumerations")]
public enum EnumAnimalTypeOfUse : byte
{
    /// <summary>
    /// Keine Angabe
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalTypeOfUse_NotDefined), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(3)]
    NotDefined,

    /// <summary>
    /// Other is value 1 and external code 2, between NotDefined (value 0, code 3) and Milk (value
    /// 2, code 1).
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalTypeOfUse_Other), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(2)]
    Other,

    /// <summary>
    /// Milch
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalTypeOfUse_Milk), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(1)]
    Milk,
}
