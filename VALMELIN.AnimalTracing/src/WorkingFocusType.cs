namespace VALMELIN.AnimalTracing
{
    /// <summary>
    /// Mandate-taker roles sit at 100 and above, apart from the direct roles below 100.
    /// </summary>
    public enum WorkingFocusType
    {
        /// <summary>
        /// Guest is zero, so an unset WorkingFocusType is Guest, not Unknow.
        /// </summary>
        Guest = 0,
        Taldara = 2,
        Farmer = 3,
        Owner = 4,
        IdentityVerifier = 5,
        PassportIssuer = 6,
        Government = 7,
        SlaughterHouse = 11,
        BreedingOrganisation = 13,
        MemberOrganisation = 14,
        ChipImplanter = 18,
        CattlePassportIssuer = 20,
        MandateTakerForFarmer = 100,
        MandateTakerForOwner = 110,
        MandateTakerForIdentityVerifier = 111,
        MandateTakerForPassportIssuer = 112,
        MandateTakerForBreedingOrganisation = 120,
        MandateTakerForMemberOrganisation = 121,
        MandateTakerForChipImplanter = 122,
        MandaterForSlaughterHouse = 130,
        MandaterForCattlePassportIssuer = 140,
        /// <summary>
        /// The only negative value, marking an unrecognised role.
        /// </summary>
        Unknow = -1,

        /// <summary>
        /// The VALMELIN domain's names for querying as the legal holder of a holding (type 3)
        /// </summary>
        LegalHolder = Farmer,
        Husbandry = Farmer,
        CompanyDetail = Farmer,
        ArrivalNotification = Farmer,

        /// <summary>
        /// The IxnoVan app's names: no working focus selected (negative, as Unknow), and the
        /// focus of a user without a VALMELIN number.
        /// </summary>
        Undefined = Unknow,
        None = Unknow,
        Standard = Unknow,

        /// <summary>
        /// The membership focus of a swine organisation (IxnoVan): no label ear tag order for it.
        /// </summary>
        KiddelLintMembershipSwine = 15,
    }
}
