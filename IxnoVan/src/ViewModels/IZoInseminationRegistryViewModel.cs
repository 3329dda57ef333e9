/*
 * Has the same fields as the insemination modification contract but for a new insemination. It
 * adds the cattle history state and a register command in place of update and delete.
 */
using System;
using System.Windows.Input;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    public interface IZoInseminationRegistryViewModel
    {
        /// <summary>
        /// Animal identity and history state are read-only; the date, number, bull and sexing
        /// fields are settable inputs.
        /// </summary>
        string EarTagNumber { get; } 
        string CattleName { get; }
        string CattleHistoryState { get; }
        DateTime InseminationDate { get; set; }
        DateTime MaxInseminationDate { get; }
        DateTime MinInseminationDate { get; }
        string ValmelinNumberText { get; set; }
        bool IsValmelinNumberValid { get; set; }
        string BullTypeText { get; set; }
        bool IsBullTypeManualInput { get; set; }
        string BullEarTagNumberText { get; set; }
        bool IsValidBullEarTagNumber { get; set; }
        ITVDBarcode BarCodeReader { get; }
        string SexingMethodText { get; set; }
        string GenderText { get; set; }
        /// <summary>
        /// Both Allowed flags are settable, so gender and sexing method selection can be switched
        /// on or off.
        /// </summary>
        bool IsGenderSelectionAllowed { get; set; } 
        bool IsSexingMethodSelectionAllowed { get; set; }

        ICommand RegisterZoInseminationCommand { get; }
        ICommand SelectBullTypeBullCommand { get; }
        ICommand SelectSexingMethod { get; }
        ICommand SelectGenderCommand { get; }
        ICommand SelectBullCommand { get; }
    }
}
