/*
 * Lists area kinds with localized names and external codes 0 to 3. The implicit C# values also
 * span 0 to 3 but pair with the codes differently.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Virtual enum for Id mobiles, area.
/// </summary>
[DataContract(Name = "EnumArea", Namespace = "http://www.livestock-registry.example/enumerations")]
public enum EnumArea
{
    /// <summary>
    /// Unknown is value 0, the enum default, yet has external code 3.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumArea_Unknown), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(3)]
    Unknown,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArea_Mountain), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(1)]
    Mountain,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArea_Summering), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(2)]
    Summering,

    /// <summary>
    /// Valley is value 3 but external code 0; only Mountain and Summering have matching numbers, 1
    /// and 2.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumArea_Valley), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(0)]
    Valley,
}
