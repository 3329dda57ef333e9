/*
 * Supplies German as the session language whenever no other provider is given.
 */
using DrateRio.Enumerations.UsedForLogic;

namespace DrateRio.Enumerations.ResourceFiles
{
  internal class DefaultLanguageProvider : ILanguageProvider
  {
    public EnumLanguage SessionLanguage
    {
      get { return EnumLanguage.German; }
    }
  }
}
