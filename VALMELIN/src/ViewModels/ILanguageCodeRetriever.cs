/*
 * Supplies a language code string, or a default one.
 */
namespace VALMELIN.ViewModels
{
    public interface ILanguageCodeRetriever
    {
        string GetLanguageCodeOrDefault();
    }
}
