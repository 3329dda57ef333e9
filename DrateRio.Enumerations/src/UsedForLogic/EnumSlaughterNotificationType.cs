/*
 * Two notification kinds, Slaughter (0, the default) and Deceased (1), with localized names,
 * exposed as a data contract under a fixed namespace and name.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// The fixed contract name keeps serialized payloads stable even if the CLR type is renamed.
    /// </summary>
    [DataContract(Namespace = "http://www.registry-vendor.example/enumerations", Name = "EnumSlaughterNotificationType")]
    public enum EnumSlaughterNotificationType
    {
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumSlaughterNotificationType_Slaughter))]
        [EnumMember]
        Slaughter = 0,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumSlaughterNotificationType_Deceased))]
        [EnumMember]
        Deceased = 1
    }
}
