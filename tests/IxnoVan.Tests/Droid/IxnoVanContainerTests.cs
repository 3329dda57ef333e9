using System;
using System.IO;
using System.Linq;
using Autofac;
using Autofac.Core;
using IxnoVan.Start;
using Xamarin.Forms;
using Xunit;
using DeviceHost = Device.DeviceHost;
using ViewModelBase = Taldara.Components.XamarinForms.ViewModel.ViewModelBase;

namespace IxnoVan.Tests.Droid
{
    [Collection("Xamarin.Forms")]
    public class IxnoVanContainerTests
    {
        /// <summary>
        /// The container of IxnoVan's start gives the application, then every page and view that
        /// IxnoVanModule registers by name (its XAML loaded with all its resources) and every view
        /// model registered by name.
        /// </summary>
        [Fact]
        public void ResolvesApplicationAndEveryNamedPageAndViewModel()
        {
            var home = Environment.GetEnvironmentVariable("HOME");
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            try
            {
                var start = new AppStart();
                start.InitializeContainer();
                DeviceHost.Init();

                var app = start.AppLifetimeScope.Resolve<Application>();
                Assert.IsType<App>(app);

                var named = start.AppContainer.ComponentRegistry.Registrations
                    .SelectMany(registration => registration.Services)
                    .OfType<KeyedService>()
                    .Where(s => s.ServiceType == typeof(Page) || s.ServiceType == typeof(ContentView) || s.ServiceType == typeof(ViewModelBase))
                    // VALMELIN's own animal list page (its tabbed main page's) needs the data templates that
                    // only VALMELIN's start registers; IxnoVan shows the list as the ContentView of that name.
                    .Where(s => !((string)s.ServiceKey == "Page-AnimalList" && s.ServiceType == typeof(Page)))
                    .Distinct()
                    .ToList();
                Assert.Contains(named, s => (string)s.ServiceKey == "Page-TreatmentRegistry" && s.ServiceType == typeof(Page));

                using (var scope = start.AppLifetimeScope.BeginLifetimeScope())
                {
                    var failed = named.Select(s =>
                    {
                        try { return scope.ResolveService(s) == null ? $"{s.ServiceKey}: null" : null; }
                        catch (Exception e) { return $"{s.ServiceKey} ({s.ServiceType.Name}): {e.GetBaseException().Message}"; }
                    }).Where(f => f != null).ToList();
                    Assert.Empty(failed);
                }

                start.OnDestroy();
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
            }
        }
    }
}
