/*
 * Wraps an animal record as a selectable row where the user marks which ear lost its tag, then
 * turns those marks into an EarTagLoss via ToDataObject. The row counts as selected while either
 * ear is marked, so each ear setter also notifies IsSelected to refresh bound views.
 */
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.ViewModel;
using System;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.ItemViewModels
{
    public class EarTagLossItemViewModel : ViewModelBase, ISelectable
    {
        private AnimalData _animalData;

        public string EarTagNumber
        {
            get => this._animalData.EarTagNumber;
        }

        public string Name
        {
            get => this._animalData.Name;
        }

        public int IndexValue { get; set; }

        public bool IsSelected
        {
            get => this._leftEar || this._rightEar;
            // Writes are ignored, so selection follows only the ears: LeftEar true and RightEar
            // false still reads as selected.
            set { }
        }


        private bool _leftEar;
        public bool LeftEar {
            get => this._leftEar;
            set
            {
                // Returning on an unchanged value avoids raising notifications when nothing
                // changed.
                if (value == this._leftEar)
                    return;

                _leftEar = value;
                this.RaisePropertyChanged(nameof(this.LeftEar));
                this.RaisePropertyChanged(nameof(this.IsSelected));
            }
        }

        private bool _rightEar;
        public bool RightEar
        {
            get => this._rightEar;
            set
            {
                if (value == this._rightEar)
                    return;

                _rightEar = value;
                this.RaisePropertyChanged(nameof(this.RightEar));
                this.RaisePropertyChanged(nameof(this.IsSelected));
            }
        }


        public EarTagLossItemViewModel(AnimalData animalData)
        {
            // Rejecting null here lets the getters and ToDataObject read _animalData without
            // checks.
            this._animalData = animalData ?? throw new ArgumentNullException(nameof(animalData));
        }


        public EarTagLoss ToDataObject() => 
            new EarTagLoss(this._animalData.EarTagNumber, this._leftEar, this._rightEar);
    }
}
