/*
 * Defines poultry types as explicit integers 0 to 2 with resource-backed captions. Other is 0 and
 * so is the default value, while Chicken and Hen are 1 and 2.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.ResourceFiles;
    [DataContract(Namespace = "http://www.animal-registry.example/enumerations", Name =nameof(EnumPoultryType))]
    public enum EnumPoultryType
    {
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPoultryType_Other))]
        [EnumMember]
        Other = 0,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPoultryType_Chicken))]
        [EnumMember]
        Chicken = 1,
        /// <summary>
        /// Hen at 2 is the highest value.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPoultryType_Hen))]
        [EnumMember]
        Hen = 2,
    }
}
