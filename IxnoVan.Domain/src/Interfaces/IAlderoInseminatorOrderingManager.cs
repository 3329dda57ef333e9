using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Managing actions regarding the submission and handling bull articles in VALMELIN and SG.
    /// </summary>
    public interface IAlderoInseminatorOrderingManager : 
        IAlderoInseminatorOrderingInitializer, IInseminatorOrderingNotifier, ILastBullArticlesSetter, ILastBullArticleSetter, IBullArticleSetter
    {
        /// <summary>
        /// Submits ordering of inseminator.
        /// </summary>
        /// <returns>Returns task.</returns>
        Task SubmitEstrusRegistrationAsync(IInseminatorOrdering inseminatorOrdering);

        /// <summary>
        /// Caches the currently selected bull artidle to be used in VD as default selection.
        /// </summary>
        /// <param name="selectedBullArticle">Current selected bull article to be cached.</param>
        Task CacheSelectedBullArticleAsync(ISelectedBullArticle selectedBullArticle);
    }
}
