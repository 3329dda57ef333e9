using System.IO;
using System.Linq;
using Autofac;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Fertility
{
    /// <summary>The accompanying document's destination, on the screen against stubs/Servers.</summary>
    [Collection("Xamarin.Forms")]
    public class AccompanyingDocumentDestinationTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public AccompanyingDocumentDestinationTests(SignedInIxnoVan app) => _app = app;

        [Fact]
        public void DestinationNumberTypedWithItsDotIsOnTheDocument()
        {
            _app.Open("Notifications", "[button] Notification type 30");
            _app.On("tap", _app.Row("Leave reason") + 1);
            _app.Tap("[item] Abgang zu anderem betrieb");
            _app.On("tap", _app.Row("Accompanying document") + 1);
            _app.Tap("[item] Only accompanying document");
            _app.Tap("[button] Show animal list");
            _app.Tap("| Fiona");
            _app.Tap("[button] OK");
            _app.Tap("[button] Send notification");
            _app.On("tap", _app.Row("[image]", "Acc doc indented use"));
            _app.Tap("Acc doc intended use selection sale");
            _app.On("tap", _app.Row("[image]", "Acc doc possible father"));
            _app.Tap("Acc doc possible father selection false");
            _app.Tap("\uf0a9");
            _app.On("type", _app.Row("[entry]", "App doc destination name"), "Hof Berg");
            // The husbandry control writes the number with its dot, as the user types it.
            _app.On("type", _app.Row("[entry]", "App doc destination VALMELIN number"), "123456.5");
            _app.Tap("\uf0a9");
            _app.Tap("\uf0a9");
            foreach (var question in new[] { "Acc doc is husbandry epidemic free", "Acc doc is husbandry animals healthy", "Acc doc are animals not medicated" })
                _app.On("tap", _app.Row("[checkbox]", question));
            _app.Tap("[button] Acc doc create");

            var cache = _app.Start.AppContainer.Resolve<Xamarin.Essentials.Interfaces.IFileSystem>().CacheDirectory;
            ScreenRows.WhenIdle(_app.Screen, () => Directory.GetFiles(cache, "*.pdf").Length > 0, () => "No PDF");
            Assert.Contains("(Destination Hof Berg 1234565)", File.ReadAllText(Directory.GetFiles(cache, "*.pdf").Single()));
        }
    }
}
