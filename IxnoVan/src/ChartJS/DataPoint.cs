namespace IxnoVan.ChartJS.Models.Data
{
    /// <summary>
    /// A point given by both coordinates; a null y leaves a gap in the line.
    /// </summary>
    public class DataPoint
    {
        public double? x { get; set; }
        public double? y { get; set; }
    }
}
