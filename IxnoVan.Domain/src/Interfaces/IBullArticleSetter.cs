/*
 * Resets either the primary or the secondary selected bull article to its default, each through an
 * ISelectedLastBullIndex.
 */
namespace IxnoVan.Domain.Interfaces
{
    public interface IBullArticleSetter
    {
        void ResetBullArticleSelectedToDefault(ISelectedLastBullIndex selectedBullArticleIndex);
        void ResetSecondaryBullArticleSelectedToDefault(ISelectedLastBullIndex selectedBullArticleIndex);
    }
}
