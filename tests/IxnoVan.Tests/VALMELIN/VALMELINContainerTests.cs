using System.Linq;
using Autofac;
using Autofac.Core;
using VALMELIN.Start;
using Xamarin.Forms;
using Xunit;
using DeviceHost = Device.DeviceHost;
using ViewModelBase = Taldara.Components.XamarinForms.ViewModel.ViewModelBase;

namespace IxnoVan.Tests.VALMELIN
{
    [Collection("Xamarin.Forms")]
    public class VALMELINContainerTests
    {
        /// <summary>
        /// The container of VALMELIN's start gives the application, then every page that
        /// VALMELINModule registers by name (its XAML loaded with all its resources) and every view
        /// model registered by name.
        /// </summary>
        [Fact]
        public void ResolvesApplicationAndEveryNamedPageAndViewModel()
        {
            var start = new AppStart();
            start.InitializeContainer();
            DeviceHost.Init();

            var app = start.AppLifetimeScope.Resolve<Application>();
            Assert.Same(app, Application.Current);

            var named = start.AppContainer.ComponentRegistry.Registrations
                .SelectMany(registration => registration.Services)
                .OfType<KeyedService>()
                .ToList();
            var pageNames = named.Where(s => s.ServiceType == typeof(Page)).Select(s => (string)s.ServiceKey).ToList();
            var viewModelNames = named.Where(s => s.ServiceType == typeof(ViewModelBase)).Select(s => (string)s.ServiceKey).ToList();
            Assert.Equal(26, pageNames.Count);

            using (var scope = start.AppLifetimeScope.BeginLifetimeScope())
            {
                foreach (var name in pageNames)
                    Assert.NotNull(scope.ResolveNamed<Page>(name));
                foreach (var name in viewModelNames)
                    Assert.NotNull(scope.ResolveNamed<ViewModelBase>(name));
            }

            start.OnDestroy();
        }
    }
}
