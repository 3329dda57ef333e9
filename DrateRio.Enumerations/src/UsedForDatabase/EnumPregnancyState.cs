/*
 * Lists the pregnancy states an animal record can take, each paired with a localized display name
 * and exposed to data contract serialization.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using DrateRio.Enumerations.ResourceFiles;

    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// With DataContract on the enum, only members marked EnumMember are serialized, each written
    /// as its member name, so renaming a member changes the serialized text.
    /// </summary>
    [DataContract(Namespace = "http://www.taldara.example/enumerations")]
    public enum EnumPregnancyState
    {
        /// <summary>
        /// NotDefined is 0, so default(EnumPregnancyState) and any zero-initialized field read as
        /// NotDefined.
        /// </summary>
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumPregnancyState_NotDefined), ResourceType = typeof(LocalizationForEnumerations))]
        NotDefined = 0,        

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumPregnancyState_Pregnant), ResourceType = typeof(LocalizationForEnumerations))]
        Pregnant = 1,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumPregnancyState_NotPregnant), ResourceType = typeof(LocalizationForEnumerations))]
        NotPregnant = 2,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumPregnancyState_PossiblyPregnant), ResourceType = typeof(LocalizationForEnumerations))]
        PossiblyPregnant = 3,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumPregnancyState_NotApplicable), ResourceType = typeof(LocalizationForEnumerations))]
        NotApplicable = 4,
    }
}
