/*
 * First wizard step: the transport date, the cattle that are leaving, and the intended use and
 * possible father, each of which is picked through its own command.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.ValueObjects;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IAccompanyingDocument1ViewModel : IActiveAccompanyingDocumentStepViewModel, IAccompanyingDocumentRequirementValidationViewModel
    {
        DateTime TransportDate { get; set; }
        string ValmelinNumber { get; }
        string LeaveDate { get; }
        ObservableCollection<AccompanyingDocumentCattleListItemViewModel> LeavingCattleList { get; }

        ICommand SelectIntendedUseCommand { get; }
        string SelectedIntendedUse { get; set; }

        ICommand SelectPossibleFatherCommand { get; }
        string SelectedPossibleFather { get; set; }

        /// <summary>
        /// Tells whether SG father information is placed on the document.
        /// </summary>
        bool ShowSgFatherInformationOnDocument { get; }
        /// <summary>
        /// Numeric id that goes with the SelectedIntendedUse text.
        /// </summary>
        int SelectedIntendedUseId { get; }
    }
}
