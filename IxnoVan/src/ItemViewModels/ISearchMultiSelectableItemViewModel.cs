namespace IxnoVan.ItemViewModels
{
    /// <summary>One item of the searchable multi-selection list.</summary>
    public interface ISearchMultiSelectableItemViewModel
    {
        /// <summary>Gets or sets the index of the item in the list it was made from.</summary>
        int IndexValue { get; set; }

        /// <summary>Gets or sets the main text.</summary>
        string MainText { get; set; }

        /// <summary>Gets or sets the detail text.</summary>
        string DetailText { get; set; }

        /// <summary>Gets or sets a value indicating whether the item is selected.</summary>
        bool IsSelected { get; set; }
    }
}
