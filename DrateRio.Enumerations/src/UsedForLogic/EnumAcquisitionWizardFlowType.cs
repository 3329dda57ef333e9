/*
 * Names the flow cases of an acquisition wizard as int values 0 to 6, numbered without gaps in
 * declaration order, with no display names attached.
 */
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// (May) use by service
    /// </summary>
    public enum EnumAcquisitionWizardFlowType : int
    {
        [EnumMember]
        UelnInput = 0,
        [EnumMember]
        CheckUeln = 1,
        [EnumMember]
        ImportAfterExported = 2,
        [EnumMember]
        Acquisition = 3,
        [EnumMember]
        CessionMissing = 4,
        [EnumMember]
        Import = 5,
        [EnumMember]
        DeadAnimal = 6,
    }
}
