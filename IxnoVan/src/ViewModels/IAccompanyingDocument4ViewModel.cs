/*
 * Final wizard step: three health declarations held as AccDocNeutralBoolModel values, free-text
 * remarks, and the command that creates the document.
 */
using IxnoVan.Domain.DataObjects;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IAccompanyingDocument4ViewModel : IActiveAccompanyingDocumentStepViewModel, IAccompanyingDocumentRequirementValidationViewModel
    {
        AccDocNeutralBoolModel IsEpidemicFree { get; }
        AccDocNeutralBoolModel AreAllHealthy { get; }
        AccDocNeutralBoolModel AreAllNotMedicated { get; }
        string Remarks { get; set; }
        ICommand CreateCommand { get; }
    }
}
