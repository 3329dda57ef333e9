/*
 * Builds a line chart configuration from a herd fertility query, with one date label per cusum
 * point and three datasets drawn over the labels. The datasets are the cusum values coloured by
 * sign, a trend line taken from the query's slope and intercept, and a filled orange zero
 * baseline. The constructor calls BuildDataSets, which runs the three builders in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxnoVan.ChartJS.Constants;
using IxnoVan.ChartJS.Models;
using IxnoVan.ChartJS.Models.Data;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Localizations;
using Xamarin.Forms;

namespace IxnoVan.ViewModels {
    public class HerdFertilityChartViewConfig : ChartViewConfig {
        private const string GreenColor = "#00FF00";
        private const string RedColor = "#FF0000";

        public HerdFertilityChartViewConfig(HerdFertilityQuery query) {
            ChartConfig = new ChartConfig {
                type = ChartTypes.Line,
                data = new ChartData() {
                    datasets = BuildDataSets(query),
                    labels = query.Cusums.Select(c => {
                        // Labels are dates relative to today: a DayOffset of -30 gives the date 30
                        // days ago, as a short date in the localized culture.
                        var date = DateTime.Today;
                        date = date.AddDays(c.DayOffset);
                        return date.ToString("d", Localized.Culture);
                    })
                }
            };
            BackgroundColor = Color.White;
        }

        private IEnumerable<IChartDataset> BuildDataSets(HerdFertilityQuery query) {
            return new List<IChartDataset> {
                BuildCusumChartNumberDataset(query),
                BuildTrendChartNumberDataset(query),
                BuildZeroLineChartNumberDataset(query)
            };
        }

        protected virtual LineChartNumberDataset BuildCusumChartNumberDataset(HerdFertilityQuery query) {
            IEnumerable<DataPoint> dataPoints = query.Cusums.Select(c => new DataPoint { x = c.DayOffset, y = c.Value });
            // Nullable values let the colour sequences line up one-to-one with the points. A null
            // value compares false with 0 and is coloured red.
            List<float?> cusumValues = new List<float?>(query.Cusums.Select(c => c.Value));

            return new LineChartNumberDataset {
                type = ChartTypes.Line,
                label = Localized.HerdFertility_lblCusumLineDataSet,
                data = dataPoints,
                backgroundColor = cusumValues.Select(d => d >= 0 ? GreenColor : RedColor),
                borderColor = cusumValues.Select(d => "#000000"),
                pointBackgroundColor = cusumValues.Select(d => d >= 0 ? GreenColor : RedColor),
                borderWidth = 1,
                pointRadius = 3,
                spanGaps = true
            };
        }

        protected virtual ChartNumberDataset BuildTrendChartNumberDataset(HerdFertilityQuery query) {
            // Trend colour depends only on the sign of Slope, so the whole line takes one colour.
            List<float> trendLine = new List<float>(CreateTrendLinePoints(query).Select(t => t));

            return new ChartNumberDataset {
                type = ChartTypes.Line,
                label = Localized.HerdFertility_lblTrendLineDataSet,
                data = trendLine.Select(d => (double)d),
                borderColor = trendLine.Select(d => query.Slope >= 0 ? GreenColor : RedColor),
                pointBackgroundColor = trendLine.Select(d => query.Slope >= 0 ? GreenColor : RedColor),
                borderWidth = 1,
                pointRadius = 0
            };
        }

        protected virtual IEnumerable<float> CreateTrendLinePoints(HerdFertilityQuery query) {
            List<float> dayOffsets = new List<float>();
            int count = query.Cusums.Count() - 1;
            // Spreads the points evenly over MinDayOffset to MaxDayOffset in one interval fewer
            // than there are cusums. For example, offsets -100 to 0 with five cusums give a step
            // of 100 / 4 = 25.
            float step = (query.MaxDayOffset - query.MinDayOffset) / count;
            // Starts at the first cusum's own offset, not at MinDayOffset, and falls back to -367
            // when that offset is unavailable.
            float t = query.Cusums?.FirstOrDefault()?.DayOffset ?? -367f;
            for (int i = 0; i <= count; i++) {
                dayOffsets.Add(t);
                t += step;
            }

            // Each offset x maps to Slope * x + Intercept. For example, slope 0.5 and intercept 2
            // at x = -100 give -48.
            return dayOffsets.Select<float, float>(value => (value * query.Slope) + query.Intercept).ToList();
        }

        protected virtual ChartNumberDataset BuildZeroLineChartNumberDataset(HerdFertilityQuery query) {
            // One zero per cusum keeps the baseline as long as the label list.
            List<float> zeroLine = new List<float>(query.Cusums.Select(c => 0f));

            return new ChartNumberDataset {
                type = ChartTypes.Line,
                label = Localized.HerdFertility_lblZeroLineDataSet,
                data = zeroLine.Select(d => (double)d),
                backgroundColor = zeroLine.Select(d => "#FFA500"),
                borderColor = zeroLine.Select(d => "#FFA500"),
                borderWidth = 2,
                pointRadius = 0,
                fill = true
            };
        }
    }
}
