namespace IxnoVan.ChartJS.Constants
{
    /// <summary>
    /// Chart.js chart type names.
    /// </summary>
    public static class ChartTypes
    {
        public const string Line = "line";
    }
}
