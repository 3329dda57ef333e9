/*
 * Third wizard step: a pregnancy entry for each listed animal, plus a flag that tells whether any
 * cow is pregnant.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.ObjectModel;

namespace IxnoVan.ViewModels
{
    public interface IAccompanyingDocument3ViewModel : IActiveAccompanyingDocumentStepViewModel, IAccompanyingDocumentRequirementValidationViewModel
    {
        bool AnyPregnantCow { get; }
        ObservableCollection<ICattlePregnancyListItemViewModel> CattlePregnancyList { get; }
    }
}
