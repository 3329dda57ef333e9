/*
 * Picks one of three text slots or the tooltip, as values 0 to 3, without display names.
 */
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    public enum EnumWhichPresentationText
    {
        [EnumMember]
        Text = 0,
        [EnumMember]
        Text2 = 1,
        [EnumMember]
        Text3 = 2,
        [EnumMember]
        ToolTip = 3
    }
}
