namespace IxnoVan.ItemViewModels
{
    /// <summary>One selected animal of the cattle label registration.</summary>
    public interface ISelectedCattleLabelLeavingItemViewModel
    {
        /// <summary>Gets or sets the ear tag number.</summary>
        string EarTagNumber { get; set; }
    }
}
