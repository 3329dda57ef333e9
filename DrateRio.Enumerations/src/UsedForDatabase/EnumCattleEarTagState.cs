/*
 * Tracks the state of a cattle ear tag as a data contract enum with values 1 to 6. Each member has
 * a Display resource key on LocalizationForEnumerations and none has an ExternalKey.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DrateRio.Enumerations.UsedForDatabase
{
    [DataContract(Name = "EnumCattleEarTagState", Namespace = "http://www.cattle-registry.example/enumerations")]
    public enum EnumCattleEarTagState
    {
        /// <summary>
        /// Initial starts at 1, so the default 0 is not a member, and the data contract serializer
        /// refuses to write it.
        /// </summary>
        [EnumMember]
        [Display(Name = "EnumCattleEarTagState_Initial", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Initial = 1,

        [EnumMember]
        [Display(Name = "EnumCattleEarTagState_InStockAnimalHusbandry", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        InStockAnimalHusbandry = 2,

        [EnumMember]
        [Display(Name = "EnumCattleEarTagState_Applied", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Applied = 3,

        [EnumMember]
        [Display(Name = "EnumCattleEarTagState_InStockTaldara", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        InStockTaldara = 4,

        [EnumMember]
        [Display(Name = "EnumCattleEarTagState_Deleted", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Deleted = 5,

        /// <summary>
        /// Members are serialized by name, so renaming Virtual or any other member changes the
        /// stored or transmitted text.
        /// </summary>
        [EnumMember]
        [Display(Name = "EnumCattleEarTagState_Virtual", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Virtual = 6
    }
}
