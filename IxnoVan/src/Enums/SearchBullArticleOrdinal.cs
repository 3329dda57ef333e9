namespace IxnoVan.Enums
{
    /// <summary>Which bull of the inseminator order a bull article search fills (its navigation parameter value).</summary>
    public enum SearchBullArticleOrdinal
    {
        PrimaryBullArticle = 0,
        SecondaryBullArticle = 1
    }
}
