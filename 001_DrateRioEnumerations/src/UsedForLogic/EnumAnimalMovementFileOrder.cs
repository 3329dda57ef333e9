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
        /// These members lack EnumMember while the type has a DataContract, so they are not among
        /// the members the contract serializer lists for this type.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileOrder_Undefined")]
        Undefined = 0,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileOrder_MovementData")]
        MovementData = 1,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumAnimalMovementFileOrder_SlaughterData")]
        SlaughterData = 2,
    }
}
