/*
 * Byte flags where None is zero and one override bit is 1.
 */
using System;

namespace DrateRio.Enumerations.UsedForLogic
{
    [Flags]
    public enum EnumPersonSettingOverrideBehavior : byte
    {
        None = 0,
        OverrideMandateTakerSetting = 1 << 0
    }
}
