namespace IxnoVan.Enums
{
    /// <summary>Where a medicine of the medicine search comes from.</summary>
    public enum SearchMedicineItemType
    {
        CompendiumType,
        Stock
    }
}
