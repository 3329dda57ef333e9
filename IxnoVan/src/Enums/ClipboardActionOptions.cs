namespace IxnoVan.Enums
{
    /// <summary>Choices of the diagnostic entry action sheet.</summary>
    public enum ClipboardActionOptions
    {
        Copy,
        View
    }
}
