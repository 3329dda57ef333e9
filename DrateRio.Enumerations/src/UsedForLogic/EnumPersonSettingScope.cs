/*
 * Byte-backed setting scope, with Person as the zero default.
 */
namespace DrateRio.Enumerations.UsedForLogic
{
    public enum EnumPersonSettingScope : byte
    {
        Person = 0,
        WorkingFocus = 1
    }
}
