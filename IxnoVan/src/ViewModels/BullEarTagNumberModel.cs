/*
 * Holds a bull's ear tag number, name, combined description and a validity flag as bindable
 * properties that notify through the inherited Set. TrySetIdentity writes the three text fields
 * together and runs an optional callback only when the tag or name changed. DefaultValues clears
 * them unless they are already empty.
 */
using System;

namespace IxnoVan.ViewModels {
    public class BullEarTagNumberModel : NotifyPropertyChanged {
        private string _fullDescription;
        private bool _isValid;
        private string _earTagNumber;
        private string _name;


        public BullEarTagNumberModel() {
            _fullDescription = string.Empty;
            _isValid = false;
            _earTagNumber = string.Empty;
            _name = string.Empty;
        }

        public virtual string FullDescription {
            get => _fullDescription;
            set => Set(ref _fullDescription, value);
        }

        public virtual string EarTagNumber {
            get => _earTagNumber;
            set => Set(ref _earTagNumber, value);
        }

        public virtual string Name {
            get => _name;
            set => Set(ref _name, value);
        }

        public virtual bool IsValid {
            get => _isValid;
            set => Set(ref _isValid, value);
        }

        public virtual void TrySetIdentity(string earTagNumber, string name, Action onChanged = null) {
            // Uses string Equals, so earTagNumber must not be null. A repeat of the same pair
            // returns before any property changes or the callback fires.
            if (earTagNumber.Equals(EarTagNumber) && name.Equals(Name)) return;

            FullDescription = $"{earTagNumber} {name}";
            EarTagNumber = earTagNumber;
            Name = name;

            onChanged?.Invoke();
        }

        public virtual void DefaultValues() {
            // IsValid is left as it is; only the three text fields are reset.
            if (IsDefaulted()) return;
            
            FullDescription = string.Empty;
            EarTagNumber = string.Empty;
            Name = string.Empty;
        }

        protected virtual bool IsDefaulted() => string.IsNullOrEmpty(FullDescription) && string.IsNullOrEmpty(EarTagNumber) && string.IsNullOrEmpty(Name);
    }
}
