namespace IxnoVan.ViewModels
{
    /// <summary>
    /// The reason a request was issued, so a handler can tell an initial load, a refresh, a
    /// connectivity change and a VALMELIN number change apart.
    /// </summary>
    public enum RequestStatus
    {
        NormalRequest = 0,
        InternetChangedRequest = 1,
        ValmelinNumberChangedRequest = 2,
        InitializationRequest = 3,
        RefreshRequest = 4 
    }
}
