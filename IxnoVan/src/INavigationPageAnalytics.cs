namespace IxnoVan
{
    /// <summary>
    /// Logs each page the shell shows, with the screen class to report it under; registered by the
    /// platform start.
    /// </summary>
    public interface INavigationPageAnalytics
    {
        void Page(string pageName, string screenClassOverride);
    }
}
