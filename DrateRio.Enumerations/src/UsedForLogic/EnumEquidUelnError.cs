using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// Use by service and self
    /// </summary>
    public enum EnumEquidUelnError : int
    {
        /// <summary>
        /// UelnInvalid is zero, so an unset error value reads as an invalid UELN.
        /// </summary>
        [EnumMember]
        UelnInvalid = 0,

        [EnumMember]
        TaldaraPrefixWasUsed = 1,

        [EnumMember]
        CountryCodeUnknown = 2,
    }
}
