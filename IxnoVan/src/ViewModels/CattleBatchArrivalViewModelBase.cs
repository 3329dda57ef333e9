/*
 * Defines a base view model with overridable properties for a batch arrival form: arrival date and
 * its bounds, origin husbandry, a barcode reader, selected cattle, home farm and breeding
 * organisation, plus the commands that act on them. The base supplies no behaviour, so subclasses
 * override what they need, and initialization and disposal are empty hooks.
 */
using Taldara.Components;
using Taldara.Components.XamarinForms.ListPicker;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    public class CattleBatchArrivalViewModelBase : ScViewModelBase, ICattleBatchArrivalViewModel, IDisposable, IInitializableAsync
    {
        public virtual DateTime ArrivalDate { get; set; }
        /// <summary>
        /// Getter-only auto-properties with no initializer return default values (DateTime.MinValue
        /// here, null for the commands) unless a subclass overrides them.
        /// </summary>
        public virtual DateTime MaxArrivalDate { get; }
        public virtual DateTime MinArrivalDate { get; }
        public virtual string OriginHusbandry { get; set; }
        public virtual bool IsValidHusbandry { get; set; }
        public virtual ITVDBarcode BarcodeReader { get; set; }
        public virtual ObservableCollection<SimpleSelectableItemViewModel> SelectedCattleList { get; set; }
        public virtual ICommand SelectCattleCommand { get; }
        public virtual ICommand SubmitCattleBatchArrivalCommand { get; }
        public virtual bool IsHomeFarmAvailable { get; set; }
        public virtual ICommand SelectHomeFarmCommand { get; }
        public virtual int? HomeFarm { get; set; }
        public virtual bool HasBreedingOrganizationMembership { get; set; }
        public virtual ICommand SelectBreedOrganisationCommand { get; }
        public virtual string BreedingOrganisationText { get; set; }
        protected virtual ObservableCollection<SimpleSelectableItemViewModel> CattleBatchArrivalList { get; set; }

        public virtual Task InitializeAsync()
        {
            // Returns an already completed task, so awaiting it finishes at once.
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops finalization from running again after cleanup has already gone through
            // Dispose(true).
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Empty hook where subclasses release their resources when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

        }
    }
}
