/*
 * Defines the kinds of subject a data retrieval can concern, held in a single byte. Each member
 * pairs a localized display name with a data contract member name for serialization and with an
 * ExternalKey attribute whose argument equals the member's own value.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// EnumDataRetrievalSubject
    /// </summary>
    [DataContract(Namespace = "http://www.animal-registry.example/enumerations", Name ="EnumDataRetrievalSubject")]
    public enum EnumDataRetrievalSubject : byte
    {
        /// <summary>
        /// Value 0 is both the enum's default and ExternalKey 0, so a field left unset reads as
        /// Other.
        /// </summary>
        [Display(Name = "EnumDataRetrievalSubject_Other", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey(0)]
        Other = 0,
        [Display(Name = "EnumDataRetrievalSubject_AnimalHusbandry", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey(1)]
        AnimalHusbandry = 1,
        [Display(Name = "EnumDataRetrievalSubject_LegalPerson", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey(2)]
        LegalPerson = 2,
        [Display(Name = "EnumDataRetrievalSubject_SingleAnimal", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey(3)]
        SingleAnimal = 3,
        /// <summary>
        /// This is the highest value; the byte backing would allow numbers up to 255.
        /// </summary>
        [Display(Name = "EnumDataRetrievalSubject_Livestock", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [ExternalKey(4)]
        Livestock = 4,
    }
}
