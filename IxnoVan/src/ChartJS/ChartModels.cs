using System.Collections.Generic;
using IxnoVan.ChartJS.Models.Data;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace IxnoVan.ChartJS.Models
{
    /// <summary>
    /// What a ChartView shows: the Chart.js configuration and the chart's background.
    /// </summary>
    public class ChartViewConfig
    {
        public ChartConfig ChartConfig { get; set; }
        public Color BackgroundColor { get; set; } = Color.Transparent;
    }

    /// <summary>
    /// A Chart.js configuration object: the chart type and its data (names as Chart.js reads them).
    /// </summary>
    public class ChartConfig
    {
        public string type { get; set; }
        public ChartData data { get; set; }
    }

    public class ChartData
    {
        public IEnumerable<string> labels { get; set; }
        public IEnumerable<IChartDataset> datasets { get; set; }
    }

    /// <summary>
    /// One dataset of a chart.
    /// </summary>
    public interface IChartDataset
    {
        string type { get; set; }
        string label { get; set; }
    }

    /// <summary>
    /// Dataset properties common to all kinds of data; colours are per point.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public abstract class ChartDataset<T> : IChartDataset
    {
        public string type { get; set; }
        public string label { get; set; }
        public IEnumerable<T> data { get; set; }
        public IEnumerable<string> backgroundColor { get; set; }
        public IEnumerable<string> borderColor { get; set; }
        public IEnumerable<string> pointBackgroundColor { get; set; }
        public int? borderWidth { get; set; }
        public int? pointRadius { get; set; }
        public bool? fill { get; set; }
    }

    /// <summary>
    /// Plain values, matched to the chart's labels by index.
    /// </summary>
    public class ChartNumberDataset : ChartDataset<double>
    {
    }

    /// <summary>
    /// A line of points with both coordinates; spanGaps draws over points without a value.
    /// </summary>
    public class LineChartNumberDataset : ChartDataset<DataPoint>
    {
        public bool? spanGaps { get; set; }
    }
}
