using System;
using System.Linq;
using Autofac;
using Device;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.Domain.DataObjects;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Health
{
    /// <summary>The treatment registry's findings, entered on its pages as the health data list opens them, against stubs/Servers.</summary>
    [Collection("Xamarin.Forms")]
    public class DiagnosisFindingsTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public DiagnosisFindingsTests(SignedInIxnoVan app)
        {
            _app = app;
            // Dialogs and action sheets show on the screen, as start/IxnoVan shows them.
            Acr.UserDialogs.UserDialogs.Ask = _app.Screen.AskAsync;
        }

        /// <summary>Waits (up to 20 s) until the page with this title is on top and shows the texts.</summary>
        private string[] Shown(string title, params string[] texts)
        {
            var until = DateTime.Now.AddSeconds(20);
            string[] rows = null;
            DeviceHost.RunUntil(() => (rows = _app.Screen.Render().Split('\n'))[0] == "=== " + title && texts.All(t => rows.Any(r => r.Contains(t))) || DateTime.Now > until);
            Assert.True(DateTime.Now <= until, $"'{title}' does not show {string.Join(", ", texts)}:\n{string.Join("\n", rows)}");
            return rows;
        }

        /// <summary>Taps the row next to the first one that shows the text on this page (the field below a caption, the box beside a name).</summary>
        private void TapBeside(string title, string text, int offset)
        {
            var rows = Shown(title, text);
            var index = Array.FindIndex(rows, r => r.Contains(text) && char.IsDigit(r[0]));
            _app.Screen.Execute("tap " + rows[index + offset].Split('.')[0]);
        }

        [Fact]
        public void DiagnosisWithSimpleFindingLocationsAndExtendedFindingIsSavedAndShownAgain() => _app.Run(async () =>
        {
            const string registry = "Treatment registry";
            await _app.Start.AppContainer.Resolve<INamedNavigation>().GoToAsync("Page-HealthData", new AnimalData { EarTagNumber = SignedInIxnoVan.Cow, Name = "Fiona" });
            _app.Tap("New diagnosis");
            TapBeside(registry, "Organ system", 1);
            _app.Tap("Udder");
            TapBeside(registry, "Finding location", 0);
            TapBeside("Finding locations selection", "Front left", -1);
            TapBeside("Finding locations selection", "Rear right", -1);
            _app.Tap("Ok finding location selection");
            TapBeside(registry, "Simple finding", 1);
            _app.Tap("Mastitis");
            TapBeside(registry, "Extended finding", 0);
            TapBeside("Extended finding selection", "Flakes", 1);
            _app.Tap("Ok extended finding selection");
            TapBeside(registry, "Save diagnosis", 0);
            _app.Tap("[button] Ok");
            Shown(registry, "Delete diagnosis");
            _app.Screen.Execute("back");
            TapBeside("Health data list", "Udder", 0);

            Shown(registry, "Delete diagnosis", "Udder", "Mastitis", "Finding location: Front left, Rear right", "Extended finding: 1 Milk appearance (Flakes)");
        });
    }
}
