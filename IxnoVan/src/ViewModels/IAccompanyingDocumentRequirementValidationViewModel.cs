/*
 * Lets each of the four wizard steps report whether its required input is valid.
 */
namespace IxnoVan.ViewModels
{
    public interface IAccompanyingDocumentRequirementValidationViewModel
    {
        bool IsRequirementValid { get; }
    }
}
