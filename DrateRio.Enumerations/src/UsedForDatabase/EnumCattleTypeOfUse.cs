/*
 * Defines the cattle use categories. Each member has a localized display name, is serialized under
 * its member name through the data contract, and carries an integer key separate from its numeric
 * value.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    [DataContract(Name = "EnumCattleTypeOfUse", Namespace = "http://schemas.cattleregistry.example/enumerations")]
    public enum EnumCattleTypeOfUse
    {
        /// <summary>
        /// The keys run opposite to declaration order: NotDefined has value 0 but key 3, while
        /// MilkCow has value 2 but key 1.
        /// </summary>
        [Display(Name = nameof(LocalizationForEnumerations.EnumCattleTypeOfUse_NotDefined), ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey(3)]
        NotDefined,
        [Display(Name = nameof(LocalizationForEnumerations.EnumCattleTypeOfUse_Cow), ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey(2)]
        Cow,
        [Display(Name = nameof(LocalizationForEnumerations.EnumCattleTypeOfUse_MilkCow), ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey(1)]
        MilkCow
    }
}
