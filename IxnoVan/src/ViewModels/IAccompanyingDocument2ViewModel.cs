using Taldara.Components.XamarinForms.Behaviors;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.ValueObjects;
using System.Windows.Input;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Step two of the document: the destination address and the VALMELIN number, which can be scanned
    /// or typed.
    /// </summary>
    public interface IAccompanyingDocument2ViewModel : IActiveAccompanyingDocumentStepViewModel, IAccompanyingDocumentRequirementValidationViewModel
    {
        string Name { get; set; }
        string Street { get; set; }
        string ZipCode { get; set; }
        string City { get; set; }

        string ValmelinNumber { get; set; }
        /// <summary>
        /// Blocks the step while the VALMELIN number cannot be used.
        /// </summary>
        bool IsInvalidValmelinNumber { get; }

        /// <summary>
        /// Fills the fields from the last destination used.
        /// </summary>
        ICommand LastUsedCommand { get; }
        AccompanyingDocumentLastUsedDestinationData DestinationNotificationData { get; }

        ITVDBarcode BarcodeReader { get; }
    }
}
