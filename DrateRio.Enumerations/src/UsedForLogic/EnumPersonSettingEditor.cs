/*
 * Two byte-backed editor modes, with Direct as the zero default.
 */
namespace DrateRio.Enumerations.UsedForLogic
{
    public enum EnumPersonSettingEditor : byte
    {
        Direct = 0,
        Integrated = 1
    }
}
