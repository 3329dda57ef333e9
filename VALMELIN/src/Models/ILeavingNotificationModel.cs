/*
 * Form state of a leaving notification that raises property changes for bindings: the date,
 * reason, accompanying document and selectable animals, which ToBusinessObject turns into
 * AnimalLeavingData.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Models
{
    public interface ILeavingNotificationModel : INotifyPropertyChanged
    {
        DateTime LeavingDate { get; set; }

        LeavingReasonSelectionValue SelectedLeavingReason { get; set; }

        AccompanyingDocumentSelectionValue SelectedAccompanyingDocument { get; set; }

        ObservableCollection<SimpleSelectableItemViewModel> LeavingAnimals { get; set; }

        AnimalLeavingData ToBusinessObject();
    }
}
