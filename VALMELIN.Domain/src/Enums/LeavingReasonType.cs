namespace VALMELIN.Domain.Enums
{
    /// <summary>
    /// Enum defines the different leaving reasons
    /// </summary>
    public enum LeavingReasonType
    {
        /// <summary>
        /// Leaving reason is to a different husbandry
        /// </summary>
        ToOtherHusbandry = 1,

        /// <summary>
        /// Leaving reason is to a slaughterhouse
        /// </summary>
        ToSlaughterhouse = 2,

        /// <summary>
        /// Leaving reason is to an exhibition
        /// </summary>
        ToExhibition = 3,

        /// <summary>
        /// Leaving reason is to a temporary husbandry
        /// </summary>
        ToTemporaryHusbandry = 4,

        /// <summary>
        /// Leaving reason is to a summer pasture
        /// </summary>
        ToSummering = 5,
    }
}
