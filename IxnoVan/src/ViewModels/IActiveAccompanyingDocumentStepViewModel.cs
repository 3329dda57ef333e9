/*
 * Marks whether a wizard step is the one that is currently active.
 */
namespace IxnoVan.ViewModels
{
    public interface IActiveAccompanyingDocumentStepViewModel
    {
        bool IsActive { get; set; }
    }
}
