/*
 * Byte-backed setting value kinds, with Custom as the zero default.
 */
namespace DrateRio.Enumerations.UsedForLogic
{
    public enum EnumPersonSettingType : byte
    {
        Custom = 0,
        Bool = 1,
        Number = 2,
        Text = 3,
        Json = 4
    }
}
