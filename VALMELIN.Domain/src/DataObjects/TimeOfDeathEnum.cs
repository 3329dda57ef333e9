namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Enum defines the time of death type
    /// </summary>
    public enum TimeOfDeathEnum
    {
        /// <summary>
        /// Animal has died within 24 hours.
        /// </summary>
        DiedWithin24Hrs = 1,

        /// <summary>
        /// Animal has died after 24 hours.
        /// </summary>
        DiedAfter24Hrs = 2,

        /// <summary>
        /// Animal has born dead.
        /// </summary>
        BornDead = 3,

        /// <summary>
        /// Animal knows none.
        /// </summary>
        Unknown = 4,
    }
}
