/*
 * States of a farm-manager relationship, with int values left implicit: Active 0, Inactive 1, Both
 * 2.
 */
namespace DrateRio.Enumerations.UsedForDatabase {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.ResourceFiles;

    /// <summary>
    /// With no explicit numbers and no ExternalKey, moving or inserting a member renumbers the ones
    /// after it; Both is its own value 2, not a combination of 0 and 1.
    /// </summary>
    public enum EnumFarmManagerRelationship {
        [EnumMember]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumFarmManagerRelationship_Active))]
        Active,
        [EnumMember]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumFarmManagerRelationship_Inactive))]
        Inactive,
        [EnumMember]
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumFarmManagerRelationship_Both))]
        Both,
    }
}
