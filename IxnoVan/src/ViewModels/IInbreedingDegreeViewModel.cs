/*
 * Gathers an animal's ear tag and name, the bull selection method, the bull's ear tag with a
 * barcode reader, and the inbreeding result.
 */
using IxnoVan.ViewModels;
using System.Windows.Input;
using VALMELIN;
using VALMELIN.Domain.Enums;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
    public interface IInbreedingDegreeViewModel
    {
        string EarTagNumber { get; set; }
        string Name { get; set; }

        ICommand SelectInseminationBullMethodCommand { get; }
        /// <summary>
        /// The selection results are read-only here; only the animal's ear tag and name are
        /// settable.
        /// </summary>
        SelectedInseminationBullMethodModel SelectedInseminationBullMethod { get; }

        BullEarTagNumberModel BullEarTagNumber { get; }
        ITVDBarcode BarCodeReader { get; }
        ICommand SelectBullCommand { get; }

        ICommand RequestInbreedingInfoCommand { get; }      
        InbreedingInfoModel InbreedingInfo { get; }
    }
}
