using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// Used for service interface
    /// </summary>
    [DataContract(Name = "EnumAnimalMovementFileType", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumAnimalMovementFileType : int
    {
        /// <summary>
        /// These members carry EnumMember because the type is a
        /// DataContract, so these values can be used in contract serialization.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileType_Undefined")]
        Undefined = 0,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileType_Fix")]
        Fix = 1,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileType_Csv")]
        Csv = 2,
    }
}
