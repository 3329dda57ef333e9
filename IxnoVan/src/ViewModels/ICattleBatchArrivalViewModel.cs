/*
 * Batch arrival form: an arrival date bounded by MinArrivalDate and MaxArrivalDate, an origin
 * husbandry that can be scanned and has a validity flag, selected cattle, and a submit command.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN;

namespace IxnoVan.ViewModels
{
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

        /// <summary>
        /// The home farm and breeding organisation inputs each come with their own flag,
        /// IsHomeFarmAvailable and HasBreedingOrganizationMembership.
        /// </summary>
        bool IsHomeFarmAvailable { get; set; }
        ICommand SelectHomeFarmCommand { get; }
        /// <summary>
        /// Nullable, so that a missing home farm can be represented.
        /// </summary>
        int? HomeFarm { get; set; }

        bool HasBreedingOrganizationMembership { get; set; }
        ICommand SelectBreedOrganisationCommand { get; }
        string BreedingOrganisationText { get; set; }
    }
}
