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
        /// Like the file order, these members have no EnumMember although the type is a
        /// DataContract, so contract serialization of these values must be checked before use.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileType_Undefined")]
        Undefined = 0,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileType_Fix")]
        Fix = 1,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileType_Csv")]
        Csv = 2,
    }
}
