/*
 * Holds an arrival's date and its allowed range, the quantity, the origin husbandry with its
 * validity, a barcode reader, and category and label sector choices with their text and ids.
 */
using System;
using System.Windows.Input;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    public interface ISwineArrivalNotificationViewModel
    {
        DateTime EventDate { get; set; }
        int Quantity { get; set; }
        string OriginHusbandry { get; set; }
        bool IsValidHusbandry { get; set; }
        ITVDBarcode BarcodeReader { get; set; }
        ICommand SelectSwineCategoryCommand { get; }
        string SelectedSwineCategoryText { get; set; }
        ICommand SelectLabelSectorCommand { get; }
        string SelectedLabelSectorText { get; set; }
        ICommand SubmitSwineArrivalNotificationCommand { get; }
        DateTime MinArrivalDate { get; set; }
        DateTime MaxArrivalDate { get; set; }
        /// <summary>
        /// The ids are nullable, so an unset choice differs from an id of zero; the text properties
        /// carry the display side.
        /// </summary>
        int? SelectedSwineCategoryId { get; set; }
        int? SelectedLabelSectorId { get; set; }
    }
}
