/*
 * Describes the view state for changing an existing insemination. It covers animal identity, a
 * bounded insemination date, a VALMELIN number, bull type and ear tag with their validity flags,
 * and a barcode reader. It also has sexing method and gender texts, flags that allow selecting
 * them, and commands to select values, update or delete.
 */
using System;
using System.Windows.Input;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    public interface IZoInseminationModificationViewModel
    {
        string EarTagNumber { get; }
        string CattleName { get; }
        DateTime InseminationDate { get; set; }
        DateTime MaxInseminationDate { get; }
        DateTime MinInseminationDate { get; }
        string ValmelinNumberText { get; set; }
        /// <summary>
        /// Paired with ValmelinNumberText and set when that text is validated.
        /// </summary>
        bool IsValmelinNumberValid { get; set; }
        string BullTypeText { get; set; }
        bool IsBullTypeManualInput { get; set; }
        string BullEarTagNumberText { get; set; }
        bool IsValidBullEarTagNumber { get; set; }
        /// <summary>
        /// Read-only, so the reader instance comes from the implementation.
        /// </summary>
        ITVDBarcode BarCodeReader { get; }
        string SexingMethodText { get; set; }
        string GenderText { get; set; }
        bool IsGenderSelectionAllowed { get; set; }
        bool IsSexingMethodSelectionAllowed { get; set; }

        ICommand SelectBullTypeBullCommand { get; }
        ICommand SelectSexingMethod { get; }
        ICommand SelectGenderCommand { get; }
        ICommand SelectBullCommand { get; }
        ICommand DeleteZoInseminationCommand { get; }
        ICommand UpdateZoInseminationCommand { get; }
    }
}
