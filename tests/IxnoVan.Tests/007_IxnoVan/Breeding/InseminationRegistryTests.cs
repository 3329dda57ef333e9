using System;
using System.Threading.Tasks;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xunit;
using DeviceHost = Device.DeviceHost;

namespace IxnoVan.Tests.IxnoVanApp.Breeding
{
    [Collection("Xamarin.Forms")]
    public class InseminationRegistryTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public InseminationRegistryTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        private string[] Rows => _app.Screen.Render().Split('\n');

        /// <summary>The row that follows the row ending in the text, once that shows (within 20 s).</summary>
        private string Below(string text)
        {
            var until = DateTime.Now.AddSeconds(20);
            var index = -1;
            DeviceHost.RunUntil(() => (index = Array.FindIndex(Rows, row => row.EndsWith(text))) >= 0 || DateTime.Now > until);
            return Rows[index + 1];
        }

        private string RowBelow(string text) => Below(text).Split('.')[0];

        /// <summary>
        /// A bull typed in by hand is registered from the screen, and the registry, opened again,
        /// starts with that bull type and its ear tag entry.
        /// </summary>
        [Fact]
        public void TypedBullIsRegisteredAndItsBullTypeRemembered() => _app.Run(() =>
        {
            _app.Tap("Bella");
            _app.Tap("Estrus calendar head");
            _app.Tap("Register insemination");
            // The picker unticks the type already chosen, which may be the remembered manual entry.
            foreach (var bullType in new[] { "From the bull list", "Manual entry" })
            {
                _app.Screen.Execute($"tap {RowBelow("Bull type *")}");
                _app.Tap("[item] " + bullType);
            }
            _app.Screen.Execute($"type {RowBelow("[entry] : CH")} 120.0009.0002.9");
            _app.Tap("Submit zo insemination");
            _app.Tap("Register insemination");

            Assert.Empty(_app.Alerts);
            Assert.EndsWith("Manual entry", Below("Bull type *"));
            Assert.EndsWith("[entry] : CH", Below("Bull identity *"));
            return Task.CompletedTask;
        });
    }
}
