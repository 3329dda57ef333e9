using IxnoVan.ViewModels;

namespace IxnoVan.ItemViewModels
{
    /// <summary>ViewModel for Searchable Multi-Selectable Item.</summary>
    public class SearchMultiSelectableItemViewModel : ViewModelAbs, ISearchMultiSelectableItemViewModel
    {
        /// <summary>String field for MainText property.</summary>
        private string _mainText;

        /// <summary>String field for DetailText property.</summary>
        private string _detailText;

        /// <summary>Bool field for IsSelected property.</summary>
        private bool _isSelected;

        /// <summary>
        /// int field for IndexValue to be use when cattle identity
        /// get refresh to update selected cattle list.
        /// </summary>
        private int _indexValue;

        /// <inheritdoc />
        public virtual int IndexValue
        {
            get => _indexValue;
            set => Set(ref _indexValue, value);
        }

        /// <inheritdoc />
        public virtual string MainText
        {
            get => _mainText;
            set => Set(ref _mainText, value);
        }

        /// <inheritdoc />
        public virtual string DetailText
        {
            get => _detailText;
            set => Set(ref _detailText, value);
        }

        /// <inheritdoc />
        public virtual bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }

        /// <summary>Create ViewModel instance.</summary>
        /// <param name="indexValue">The IndexValue.</param>
        /// <param name="mainText">The MainText.</param>
        /// <param name="detailText">The DetailText.</param>
        /// <param name="isSelected">The IsSelected.</param>
        /// <returns>Return ViewModel instance with properties value.</returns>
        internal static ISearchMultiSelectableItemViewModel CreateSearchMultiSelectableItemViewModel(
            int indexValue,
            string mainText,
            string detailText,
            bool isSelected)
        {
            // A null detail text is stored as an empty string; the main text is stored exactly as
            // passed.
            return new SearchMultiSelectableItemViewModel
                   {
                       IndexValue = indexValue,
                       MainText = mainText,
                       DetailText = detailText ?? string.Empty,
                       IsSelected = isSelected
                   };
        }
    }
}
