/*
 * Tracks the chosen way of identifying the insemination bull. Setting BullType also updates the
 * display Text and the manual-input flag, and a new instance starts at ManualEntry.
 */
using IxnoVan.Domain.Enums;
using IxnoVan.Utilities;

namespace IxnoVan.ViewModels
{
    public class SelectedInseminationBullMethodModel : NotifyPropertyChanged
    {
        private bool _isInseminationBullMethodManualInput;
        private string _text;
        private InBreedingDegreeInfoBullType _bullType;

        public SelectedInseminationBullMethodModel()
        {
            SetDefault();
        }

        public virtual InBreedingDegreeInfoBullType BullType
        {
            get => _bullType;
            set
            {
                // _bullType is assigned directly, so BullType itself raises no change
                // notification. Listeners see the change only through Text and
                // IsInseminationBullMethodManualInput, when those values change.
                _bullType = value;
                Text = _bullType.GetBullType();
                IsInseminationBullMethodManualInput = _bullType == InBreedingDegreeInfoBullType.ManualEntry;
            }
        }

        public virtual string Text
        {
            get => _text;
            set => Set(ref _text, value);
        }

        public virtual bool IsInseminationBullMethodManualInput
        {
            get => _isInseminationBullMethodManualInput;
            set => Set(ref _isInseminationBullMethodManualInput, value);
        }

        internal void SetDefault()
        {
            BullType = InBreedingDegreeInfoBullType.ManualEntry;
        }
    }
}
