/*
 * Defines pig categories as explicit integers 0 to 6, each with a resource-backed caption and an
 * EnumMember entry for the data contract declared on the type. Other takes 0, so a
 * default-initialized value of this type reads as Other.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.ResourceFiles;
    [DataContract(Namespace = "http://www.animal-registry.example/enumerations", Name = nameof(EnumPigCategory))]
    public enum EnumPigCategory
    {
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPigCategory_Other))]
        [EnumMember]
        Other = 0,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPigCategory_Weaner))]
        [EnumMember]
        Weaner = 1,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPigCategory_FeederPig))]
        [EnumMember]
        FeederPig = 2,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPigCategory_PigForSlaughter))]
        [EnumMember]
        PigForSlaughter = 3,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPigCategory_Sow))]
        [EnumMember]
        Sow = 4,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPigCategory_Boar))]
        [EnumMember]
        Boar = 5,
        /// <summary>
        /// Gilt at 6 is the highest value. The numbers run without a gap from 0, so the next free
        /// value is 7, and because each is explicit, moving lines does not change them.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumPigCategory_Gilt))]
        [EnumMember]
        Gilt = 6,
    }
}
