using IxnoVan.ViewModels;

namespace IxnoVan.ItemViewModels
{
    /// <summary>ViewModel for a selected cattle label leaving item.</summary>
    public class SelectedCattleLabelLeavingItemViewModel : ViewModelAbs, ISelectedCattleLabelLeavingItemViewModel
    {
        /// <summary>String field for EarTagNumber property.</summary>
        private string _earTagNumber;

        /// <inheritdoc />
        public virtual string EarTagNumber
        {
            get => _earTagNumber;
            set => Set(ref _earTagNumber, value);
        }

        /// <summary>Create ViewModel instance.</summary>
        /// <param name="earTagNumber">The EarTagNumber.</param>
        /// <returns>Return ViewModel instance with properties value.</returns>
        internal static ISelectedCattleLabelLeavingItemViewModel CreateSelectedCattleLabelLeavingItemViewModel(string earTagNumber)
        {
            // The ear tag is stored exactly as passed, with no validation or null handling.
            return new SelectedCattleLabelLeavingItemViewModel
                   {
                       EarTagNumber = earTagNumber
                   };
        }
    }
}
