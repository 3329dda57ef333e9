using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Taldara.Components.XamarinForms.ListPicker;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Arrival of a batch of cattle that left one origin holding on the same day.
    /// </summary>
    public interface ICattleBatchArrivalViewModel
    {
        DateTime ArrivalDate { get; set; }

        DateTime MaxArrivalDate { get; }

        DateTime MinArrivalDate { get; }

        string OriginHusbandry { get; set; }

        bool IsValidHusbandry { get; set; }

        ITVDBarcode BarcodeReader { get; }

        ICommand SelectCattleCommand { get; }

        ObservableCollection<SimpleSelectableItemViewModel> SelectedCattleList { get; }

        ICommand SubmitCattleBatchArrivalCommand { get; }
    }
}
