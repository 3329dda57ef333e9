using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// Used for service interface
    /// </summary>
    [DataContract(Name = "EnumAnimalMovementFileOrder", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumAnimalMovementFileOrder : int
    {
        /// <summary>
        /// These members carry EnumMember while the type has a DataContract, so they are among
        /// the members the contract serializer lists for this type.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileOrder_Undefined")]
        Undefined = 0,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileOrder_MovementData")]
        MovementData = 1,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileOrder_SlaughterData")]
        SlaughterData = 2,
    }
}
