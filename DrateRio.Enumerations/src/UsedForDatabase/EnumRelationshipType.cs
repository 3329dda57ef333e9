/*
 * Names how a person relates to a farm, pairing each value with a localized display name and a
 * separate number given through ExternalKey.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://www.taldara.example/enumerations")]
    public enum EnumRelationshipType
    {
        /// <summary>
        /// Only here does the ExternalKey differ from the numeric value: NotAssigned is 0 but
        /// carries 99, while FarmManager and CoFarmManager carry 1 and 2, the same as their values.
        /// </summary>
        [EnumMember][ExternalKey(99)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumRelationshipType_NotAssigned), ResourceType = typeof(LocalizationForEnumerations))]
        NotAssigned = 0,
        
        [EnumMember][ExternalKey(1)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumRelationshipType_FarmManager), ResourceType = typeof(LocalizationForEnumerations))]
        FarmManager = 1,
        
        [EnumMember][ExternalKey(2)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumRelationshipType_CoFarmManager), ResourceType = typeof(LocalizationForEnumerations))]
        CoFarmManager = 2,
    }
}
