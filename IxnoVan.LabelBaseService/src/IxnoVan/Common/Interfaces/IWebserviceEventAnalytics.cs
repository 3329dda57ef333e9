namespace IxnoVan.Common.Interfaces
{
    /// <summary>
    /// Logs one event for each web service call made by the label and web service clients.
    /// </summary>
    public interface IWebserviceEventAnalytics
    {
        void WebserviceEventLog(string methodName);
    }
}
