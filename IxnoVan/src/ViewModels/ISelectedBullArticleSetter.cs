/*
 * Sets the selected bull article from raw data text, alongside a settable search order ordinal.
 */
using IxnoVan.Enums;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISelectedBullArticleSetter
    {
        SearchBullArticleOrdinal SearchBullArticleOrder { get; set; }
        Task SetSelectedBullArticleAsync(string bullArticleData);      
    }
}
