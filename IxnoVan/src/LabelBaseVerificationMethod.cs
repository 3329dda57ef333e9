namespace IxnoVan
{
    /// <summary>
    /// The moment at which the label base token is verified.
    /// </summary>
    public enum LabelBaseVerificationMethod
    {
        OnLoginSuccess,
        OnValmelinSelectionChanged,
        OnAppRestart
    }
}
