using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// Used for service interface / helpdesk routine
    /// </summary>
    public enum EnumHelpdeskActionForEquid : int
    {
        /// <summary>
        /// Chip is zero, so an unset action reads as Chip.
        /// </summary>
        [EnumMember]
        Chip = 0,

        [EnumMember]
        PassIssued = 1,
    }
}
