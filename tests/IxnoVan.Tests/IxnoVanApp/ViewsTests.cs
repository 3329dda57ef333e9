/*
 * Checks the Xamarin.Forms app without a device: each page and view with a public parameterless
 * constructor must build against the resources App sets up, the herd fertility chart must render
 * its data into HTML, and two entry behaviors must put back text they refuse. The Xamarin.Forms
 * collection runs these tests one at a time with the other tests in that collection, because
 * StartApplication replaces the static Application.Current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxnoVan.Behaviors;
using IxnoVan.ChartJS.Views;
using IxnoVan.Domain.DataObjects;
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xunit;
using DeviceHost = Device.DeviceHost;

namespace IxnoVan.Tests.IxnoVanApp
{
    [Collection("Xamarin.Forms")]
    public class ViewsTests
    {
        /// <summary>The application resources as App builds them: App.xaml, then the StyleManager dictionaries.</summary>
        static void StartApplication()
        {
            DeviceHost.Init();
            var app = new Application();
            Xamarin.Forms.Xaml.Extensions.LoadFromXaml(app, typeof(App));
            // Views resolve application resources through Application.Current, so it must be set
            // before any view is built.
            Application.Current = app;
            var styleManager = new global::IxnoVan.Droid.Services.StyleManager();
            app.Resources.Add(styleManager.GetConstantResources());
            app.Resources.Add(styleManager.GetStyleResources());
        }

        [Fact]
        public void EveryPageAndViewLoadsItsLayoutWithItsResources()
        {
            StartApplication();
            string[] namespaces = { "IxnoVan.Views", "IxnoVan.ItemViews", "IxnoVan.CustomControls", "IxnoVan.AppShell" };
            var failures = new List<string>();
            // Activator.CreateInstance below can only build concrete, top-level Element types with
            // a public parameterless constructor, so only those are kept, and only in exactly
            // these namespaces, not their sub-namespaces.
            foreach (var type in typeof(App).Assembly.GetTypes().Where(t =>
                         typeof(Element).IsAssignableFrom(t) && !t.IsAbstract && !t.IsNested &&
                         t.GetConstructor(Type.EmptyTypes) != null && namespaces.Contains(t.Namespace)))
            {
                // Activator wraps a constructor's exception, so GetBaseException gives the
                // innermost message. Failures are collected rather than thrown, so one run lists
                // every broken layout.
                try { Activator.CreateInstance(type); }
                catch (Exception e) { failures.Add(type.Name + ": " + e.GetBaseException().Message); }
            }
            Assert.Empty(failures);
        }

        [Fact]
        public void HerdFertilityChartShowsTheCusumTrendAndZeroLines()
        {
            DeviceHost.Init();
            var query = new HerdFertilityQuery
            {
                Cusums = new[] { new Cusum { DayOffset = -300, Value = -2 }, new Cusum { DayOffset = 0, Value = 3 } },
                Slope = 0.01f,
                Intercept = 1
            };
            var chart = new ChartView { Config = new HerdFertilityChartViewConfig(query) };

            var html = ((HtmlWebViewSource)chart.Source).Html;
            Assert.Contains("\"type\":\"line\"", html);
            Assert.Contains("{\"x\":-300.0,\"y\":-2.0}", html);
            Assert.Contains("\"#FF0000\",\"#00FF00\"", html);
            Assert.Equal(Color.White, chart.BackgroundColor);
        }

        [Fact]
        public void EntryValidatorsPutBackRefusedInput()
        {
            DeviceHost.Init();
            var amount = new Entry { Behaviors = { new FloatValidator { MaxDecimalPlaces = 1 } } };
            var count = new Entry { Behaviors = { new NaturalNumberValidator() } };

            amount.Text = "2,5";
            // Two decimals exceed MaxDecimalPlaces 1, so the text returns to 2,5. In the same way
            // 12a returns to 12, the empty text is kept, and 0 is refused, which leaves the empty
            // text.
            amount.Text = "2,55";
            count.Text = "12";
            count.Text = "12a";
            count.Text = "";
            count.Text = "0";

            Assert.Equal("2,5", amount.Text);
            Assert.Equal("", count.Text);
        }
    }
}
