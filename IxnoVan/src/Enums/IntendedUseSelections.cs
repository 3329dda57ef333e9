namespace IxnoVan.Enums
{
    /// <summary>
    /// Intended use on the accompanying document; the values are the picker indexes.
    /// </summary>
    public enum IntendedUseSelections
    {
        None = 0,
        Sale = 1,
        Slaughter = 2,
        Summering = 3,
        Market = 4,
        Exhibition = 5
    }
}
