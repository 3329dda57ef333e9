/*
 * Lists the kinds of single animal movement as int values 1 to 18. Each member is paired with an
 * ExternalKey of the same number and a localized display name keyed as type name, underscore,
 * member name. The data contract attributes fix the serialized contract name and namespace. Every
 * member is marked EnumMember, so each one can be written by the contract serializer.
 */
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Used for database and service interface
    /// </summary>
    [DataContract(Name = "EnumSingleMovementType", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumSingleMovementType : int
    {
        /// <summary>
        /// Numbering starts at 1, so 0, which an unset field of this type holds, matches no member,
        /// and the contract serializer rejects values that match no EnumMember.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_Entry")]
        [ExternalKey(1)]
        Entry = 1,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_Leaving")]
        [ExternalKey(2)]
        Leaving = 2,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_Slaughter")]
        [ExternalKey(3)]
        Slaughter = 3,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_FirstRegistration")]
        [ExternalKey(4)]
        FirstRegistration = 4,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_Birth")]
        [ExternalKey(5)]
        Birth = 5,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_Import")]
        [ExternalKey(6)]
        Import = 6,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_Export")]
        [ExternalKey(7)]
        Export = 7,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_Stillbirth")]
        [ExternalKey(8)]
        Stillbirth = 8,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_CommutingStart")]
        [ExternalKey(9)]
        CommutingStart = 9,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_OwnershipCession")]
        [ExternalKey(10)]
        OwnershipCession = 10,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_OwnershipAcquisition")]
        [ExternalKey(11)]
        OwnershipAcquisition = 11,
        /// <summary>
        /// Casting a stored 12 back to this type yields LocationChange. Because the numbers carry
        /// the meaning, reordering or renumbering members changes how existing numbers read back.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_LocationChange")]
        [ExternalKey(12)]
        LocationChange = 12,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_DayStay")]
        [ExternalKey(13)]
        DayStay = 13,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_Deceased")]
        [ExternalKey(14)]
        Deceased = 14,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_YardSlaughter")]
        [ExternalKey(15)]
        YardSlaughter = 15,
        /// <summary>
        /// MassArrival (16) and MassLeaving (17) are members separate from Entry (1) and Leaving
        /// (2), and the numbering does not group them together.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_MassArrival")]
        [ExternalKey(16)]
        MassArrival = 16,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_MassLeaving")]
        [ExternalKey(17)]
        MassLeaving = 17,
        /// <summary>
        /// Euthanize is the highest value at 18. As with every member, its ExternalKey matches its
        /// own number, so the two stay equal only as long as both are edited together.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSingleMovementType_Euthanize")]
        [ExternalKey(18)]
        Euthanize = 18,
    }
}
