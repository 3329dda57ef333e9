/*
 * Lists the roles a user or organisation can hold, each value paired with a localized display name
 * looked up by resource key. The numbers are not contiguous: 8 to 10, 12 and 17 name no member, so
 * casting such an integer yields an unnamed value that Enum.IsDefined rejects.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using DrateRio.Enumerations.ResourceFiles;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Unlike the other DataContract enums in these files, this one uses the default contract
    /// namespace form for the CLR namespace Common.Enumerations.UsedForDatabase, so its serialized
    /// contract name does not follow the namespace it is declared in; changing the string changes
    /// the contract a peer must match.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Common.Enumerations.UsedForDatabase")]
    public enum EnumRole
    {
        /// <summary>
        /// Each Display attribute uses nameof on a LocalizationForEnumerations property, so
        /// removing or renaming a resource entry breaks the build, and DisplayAttribute.GetName
        /// reads that property for the current culture. System is 0, so an unset EnumRole field
        /// reads as System.
        /// </summary>
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_System), ResourceType = typeof(LocalizationForEnumerations))]
        System = 0,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_Administrator), ResourceType = typeof(LocalizationForEnumerations))]
        Administrator = 1,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_Taldara), ResourceType = typeof(LocalizationForEnumerations))]
        Taldara = 2,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_Farmer), ResourceType = typeof(LocalizationForEnumerations))]
        Farmer = 3,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_Owner), ResourceType = typeof(LocalizationForEnumerations))]
        Owner = 4,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_IdentityVerifier), ResourceType = typeof(LocalizationForEnumerations))]
        IdentityVerifier = 5,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_PassportIssuer), ResourceType = typeof(LocalizationForEnumerations))]
        PassportIssuer = 6,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_Government), ResourceType = typeof(LocalizationForEnumerations))]
        Government = 7,
        
        /// <summary>
        /// Numbering jumps from 7 to 11 here and later skips 12 and 17; a value read back as an
        /// integer maps to whichever member holds it, so an assigned number cannot be reused.
        /// </summary>
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_SlaughterHouse), ResourceType = typeof(LocalizationForEnumerations))]
        SlaughterHouse = 11,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_BreedingOrganisation), ResourceType = typeof(LocalizationForEnumerations))]
        BreedingOrganisation = 13,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_MemberOrganisation), ResourceType = typeof(LocalizationForEnumerations))]
        MemberOrganisation = 14,
        
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_MandateTaker), ResourceType = typeof(LocalizationForEnumerations))]
        MandateTaker = 15,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_Guest), ResourceType = typeof(LocalizationForEnumerations))]
        Guest = 16,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_ChipImplanter), ResourceType = typeof(LocalizationForEnumerations))]
        ChipImplanter = 18,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_Accountant), ResourceType = typeof(LocalizationForEnumerations))]
        Accountant = 19,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_CattlePassportIssuer), ResourceType = typeof(LocalizationForEnumerations))]
        CattlePassportIssuer = 20,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_ScientificalDataRetriever), ResourceType = typeof(LocalizationForEnumerations))]
        ScientificalDataRetriever = 21,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumRole_SlaughterInitiator), ResourceType = typeof(LocalizationForEnumerations))]
        SlaughterInitiator = 22,
    }
}
