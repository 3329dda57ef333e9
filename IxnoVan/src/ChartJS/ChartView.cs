/*
 * Draws a Chart.js chart in a web view: setting Config rebuilds a whole HTML page that loads
 * Chart.js, writes the serialized ChartConfig into a script and draws it on a canvas.
 */
using IxnoVan.ChartJS.Models;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace IxnoVan.ChartJS.Views
{
    /// <summary>
    /// Shows a Chart.js chart of Config in a web view; a Config without ChartConfig shows an empty page.
    /// </summary>
    public class ChartView : WebView
    {
        /// <summary>
        /// Any change of Config, null included, calls ShowChart, so the page is rebuilt rather than
        /// updated.
        /// </summary>
        public static readonly BindableProperty ConfigProperty = BindableProperty.Create(
            nameof(Config), typeof(ChartViewConfig), typeof(ChartView),
            propertyChanged: (bindable, oldValue, newValue) => ((ChartView)bindable).ShowChart());

        public ChartViewConfig Config
        {
            get => (ChartViewConfig)GetValue(ConfigProperty);
            set => SetValue(ConfigProperty, value);
        }

        private void ShowChart()
        {
            BackgroundColor = Config?.BackgroundColor ?? Color.Transparent;
            // Null members are omitted so Chart.js uses its own defaults; a missing config becomes
            // the literal null, which the page's if skips.
            var json = Config?.ChartConfig == null
                ? "null"
                : JsonConvert.SerializeObject(Config.ChartConfig, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            // Assigning a new Source reloads the page.
            Source = new HtmlWebViewSource
            {
                Html = "<html><head><meta name=\"viewport\" content=\"width=device-width\"/>" +
                       "<script src=\"https://cdn.jsdelivr.net/npm/chart.js\"></script></head>" +
                       "<body style=\"margin:0\"><canvas id=\"chart\"></canvas><script>var config = " + json + ";" +
                       "if (config) new Chart(document.getElementById('chart'), config);</script></body></html>"
            };
        }
    }
}
