/*
 * Defines poultry usage reasons whose enum values run implicitly from Undefined = 0, with each
 * member's ExternalKey set to the same number; MastTurkey, for example, is both value 3 and key 3.
 * Each member also has a resource-backed caption and an EnumMember entry for the data contract.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;
    [DataContract(Namespace = "http://www.animal-registry.example/enumerations", Name = nameof(EnumPoultryUsageReason))]
    public enum EnumPoultryUsageReason
    {
        /// <summary>
        /// Undefined is the default value of the type, and its ExternalKey is 0 as well.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPoultryUsageReason_Undefined))]
        [EnumMember]
        [ExternalKey(0)]
        Undefined = 0,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPoultryUsageReason_LayingHen))]
        [EnumMember]
        [ExternalKey(1)]
        LayingHen,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPoultryUsageReason_MastPoultry))]
        [EnumMember]
        [ExternalKey(2)]
        MastPoultry,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPoultryUsageReason_MastTurkey))]
        [EnumMember]
        [ExternalKey(3)]
        MastTurkey,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPoultryUsageReason_BreedingAnimalLayingLine))]
        [EnumMember]
        [ExternalKey(4)]
        BreedingAnimalLayingLine,
        /// <summary>
        /// BreedingAnimalMastLine is the last member, at value and key 5. A member inserted before
        /// it would shift its value but not its key.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPoultryUsageReason_BreedingAnimalMastLine))]
        [EnumMember]
        [ExternalKey(5)]
        BreedingAnimalMastLine,
    }
}
