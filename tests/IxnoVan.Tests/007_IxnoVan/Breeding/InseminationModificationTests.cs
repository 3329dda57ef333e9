using System;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xunit;
using DeviceHost = Device.DeviceHost;

namespace IxnoVan.Tests.IxnoVanApp.Breeding
{
    [Collection("Xamarin.Forms")]
    public class InseminationModificationTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public InseminationModificationTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        private string[] Rows => _app.Screen.Render().Split('\n');

        /// <summary>The number of the first row that matches, once one shows (within 20 s).</summary>
        private string Row(Func<string, bool> which)
        {
            var until = DateTime.Now.AddSeconds(20);
            DeviceHost.RunUntil(() => Rows.Any(which) || DateTime.Now > until);
            return Rows.Where(row => char.IsDigit(row.FirstOrDefault())).First(which).Split('.')[0];
        }

        /// <summary>
        /// An insemination registered from the seed stock, then modified from the estrus history's edit icon:
        /// the history shows it once, with the new date and still as the first insemination.
        /// </summary>
        [Fact]
        public void ModifiedInseminationKeepsItsRowAndNumber() => _app.Run(() =>
        {
            _app.Tap("Bella");
            _app.Tap("Estrus calendar head");
            _app.Tap("Register insemination");
            _app.Screen.Execute($"tap {int.Parse(Row(row => row.EndsWith("Bull identity *"))) + 1}");
            _app.Tap("[item] CH 120.0009.0002.9");
            _app.Screen.Execute($"pick {Row(row => row.Contains("[date]"))} {DateTime.Today.AddDays(-2):yyyy-MM-dd}");
            _app.Tap("Submit zo insemination");
            Row(row => row.Contains("Latest insemination date"));
            _app.Screen.Execute("back");
            _app.Tap("[button] Estrus history");
            Row(row => row.Contains("Insemination number:"));
            // The edit icon of the breeding organisation's insemination row: its item's last tappable element, an icon.
            _app.Screen.Execute($"tap {Rows.Last(row => row.Contains("[tap]")).Split('.')[0]}");
            Row(row => row.Contains("Delete zo mating"));
            _app.Screen.Execute($"pick {Row(row => row.Contains("[date]"))} {DateTime.Today.AddDays(-3):yyyy-MM-dd}");
            _app.Tap("Submit zo insemination");
            Row(row => row.Contains("Insemination number:") && row.Contains($"{DateTime.Today.AddDays(-3):dd.MM.yyyy}"));

            var inseminations = Rows.Where(row => row.Contains("Insemination number:")).ToArray();
            Assert.Single(inseminations);
            Assert.Contains($"{DateTime.Today.AddDays(-3):dd.MM.yyyy}", inseminations[0]);
            Assert.Contains("Insemination number: | 1 |", inseminations[0]);
            return Task.CompletedTask;
        });
    }
}
