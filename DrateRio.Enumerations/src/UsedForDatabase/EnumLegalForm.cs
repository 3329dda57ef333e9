/*
 * Gives each legal form two numbers. One is the enum value, assigned implicitly from Person = 0
 * upward in declaration order. The other is a separate number attached through ExternalKey, and
 * the two agree for no member. For the first ten members the key is the value plus one; after that
 * the keys jump while the values keep counting by one. Because values are implicit, inserting or
 * reordering members renumbers every later member, while each ExternalKey number stays with its
 * member.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    [DataContract(Namespace = "http://www.animal-registry.example/enumerations", Name = nameof(EnumLegalForm))]
    public enum EnumLegalForm
    {
        /// <summary>
        /// Person is the only member with an explicit value. Pinning it at 0 makes the compiler
        /// give CompanySinglePerson 1, CompanyCollective 2, and so on down the list.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_Person))] //Swiss Code 1
        [EnumMember]
        [ExternalKey(1)]
        Person = 0,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_CompanySinglePerson))] //Swiss Code 2
        [EnumMember]
        [ExternalKey(2)]
        CompanySinglePerson,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_CompanyCollective))] //Swiss Code 3
        [EnumMember]
        [ExternalKey(3)]
        CompanyCollective,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_LimitedPartnership))] //Swiss Code 4
        [EnumMember]
        [ExternalKey(4)]
        LimitedPartnership,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_LimitedPartnershipByShares))] //Swiss Code 5
        [EnumMember]
        [ExternalKey(5)]
        LimitedPartnershipByShares,
        /// <summary>
        /// LimitedCompany is the sixth member, so it has value 5 and ExternalKey 6, keeping the
        /// value-plus-one pattern.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_LimitedCompany))] //Swiss Code 6
        [EnumMember]
        [ExternalKey(6)]
        LimitedCompany,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_LimitedLiabilityCompany))] //Swiss Code 7
        [EnumMember]
        [ExternalKey(7)]
        LimitedLiabilityCompany,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_Cooperative))] //Swiss Code 8
        [EnumMember]
        [ExternalKey(8)]
        Cooperative,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_Association))] //Swiss Code 9
        [EnumMember]
        [ExternalKey(9)]
        Association,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_Trust))] //Swiss Code 10
        [EnumMember]
        [ExternalKey(10)]
        Trust,
        /// <summary>
        /// The pattern breaks here: PublicEnterpriseOfAdministration has value 10 but ExternalKey
        /// 24, and NationalChurch has value 11 and key 25.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_PublicEnterpriseOfAdministration))] //Swiss Code 24
        [EnumMember]
        [ExternalKey(24)]
        PublicEnterpriseOfAdministration,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_NationalChurch))] //Swiss Code 25
        [EnumMember]
        [ExternalKey(25)]
        NationalChurch,
        /// <summary>
        /// Federation through PublicEnterpriseOfOperating take values 12 to 16 and keys 30 to 34.
        /// That offset of 18 holds only within this run.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_Federation))] //Swiss Code 30
        [EnumMember]
        [ExternalKey(30)]
        Federation,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_Province))] //Swiss Code 31
        [EnumMember]
        [ExternalKey(31)]
        Province,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_Disctrict))] //Swiss Code 32
        [EnumMember]
        [ExternalKey(32)]
        Disctrict,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_Municipality))] //Swiss Code 33
        [EnumMember]
        [ExternalKey(33)]
        Municipality,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_PublicEnterpriseOfOperating))] //Swiss Code 34
        [EnumMember]
        [ExternalKey(34)]
        PublicEnterpriseOfOperating,
        /// <summary>
        /// Undefined has value 17 and key 99. It is not the zero default, so an unset field of this
        /// type reads as Person, not Undefined.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_Undefined))] //Swiss Code 99
        [EnumMember]
        [ExternalKey(99)]
        Undefined,
        /// <summary>
        /// MemberOrganisation and BreedingOrganisation take keys 35 and 36 although they are
        /// declared after key 99. The keys are therefore unique but not ascending in declaration
        /// order. Their enum values are 18 and 19.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name = nameof(LocalizationForEnumerations.EnumLegalForm_MemberOrganisation))] //No Swiss code yet
        [EnumMember]
        [ExternalKey(35)]
        MemberOrganisation,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLegalForm_BreedingOrganisation))] //No Swiss code yet
        [EnumMember]
        [ExternalKey(36)]
        BreedingOrganisation   //(Zuchtorganisationen)   
    }
}
