/*
 * Backs a leaving notification: a leave date within bounds, the leaving reason, animals, exit and
 * departure reasons, the accompanying document method, the selected items and a send command.
 */
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using VALMELIN.Domain.Enums;

namespace IxnoVan.ViewModels
{
    public interface IScLeavingNotificationViewModel
    {
        /// <summary>
        /// The bounds below are read-only; only LeaveDate can be set here.
        /// </summary>
        DateTime LeaveDate { get; set; }

        // Selectable Max Day
        DateTime MaxDate { get; }

        // Selectable Min Day
        DateTime MinDate { get; }

        ICommand SelectLeavingReasonCommand { get; }
        string LeavingReasonText { get; set; }
        /// <summary>
        /// Nullable, so the absence of a chosen reason can be represented; the reason text is held
        /// in a separate property.
        /// </summary>
        LeavingReasonType? SelectedLeavingReason { get; set; }
        IEnumerable<SimpleSelectableItemViewModel> LeavingReasonList { get; set; }
        IEnumerable<SimpleSelectableItemViewModel> SelectableAnimals { get; set; }
        IEnumerable<SimpleSelectableItemViewModel> SelectableExitReasons { get; set; }
        ICommand SelectAccompanyingDocumentMethodCommand { get; }
        string SelectedAccompanyingDocumentMethodText { get; set; }
        /// <summary>
        /// Nullable like the leaving reason, with its text kept in
        /// SelectedAccompanyingDocumentMethodText.
        /// </summary>
        LeavingAnimalsAccompanyingDocumentType? SelectedAccompanyingDocumentMethod { get; set; }
        ICommand SelectAnimalCommand { get; }
        bool ListIsVisible { get; set; }
        /// <summary>
        /// Observable, so bound lists track additions and removals; the departure reasons editor
        /// exposes a collection of the same item type.
        /// </summary>
        ObservableCollection<LeavingNotificationSelectionItemViewModel> MultiItemsSelected { get; set; }
        ICommand SendLeavingNotificationCommand { get; }
        string SendCommandCaption { get; set; }
        /// <summary>
        /// IsDepartureReasonSelectable is a separate settable flag beside this command.
        /// </summary>
        ICommand SelectDepartureReasonCommand { get; }
        bool IsDepartureReasonSelectable { get; set; }        
    }
}
