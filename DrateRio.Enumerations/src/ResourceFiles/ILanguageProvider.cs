/*
 * Exposes the current session language as an EnumLanguage.
 */
using DrateRio.Enumerations.UsedForLogic;

namespace DrateRio.Enumerations.ResourceFiles
{
    public interface ILanguageProvider
    {
        EnumLanguage SessionLanguage { get; }
    }
}
