using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// Because the enum has DataContract but its members lack EnumMember, data contract
    /// serialization does not include these values.
    /// </summary>
    [DataContract(Namespace = "http://www.registry-vendor.example/enumerations", Name = "EnumSlaughterNotificationType")]
    public enum EnumSlaughterNotificationType
    {
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumSlaughterNotificationType_Slaughter))]
        Slaughter = 0,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumSlaughterNotificationType_Deceased))]
        Deceased = 1
    }
}
