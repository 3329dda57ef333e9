namespace IxnoVan.Enums
{
    /// <summary>
    /// Answer to "possible father" on the accompanying document; the values are the picker indexes.
    /// </summary>
    public enum PossibleFatherSelections
    {
        None = 0,
        True = 1,
        False = 2
    }
}
