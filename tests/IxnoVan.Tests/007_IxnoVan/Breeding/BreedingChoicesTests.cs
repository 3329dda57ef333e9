using IxnoVan.Tests.IxnoVanApp.Fertility;
using IxnoVan.Tests.IxnoVanApp.Health;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Breeding
{
    /// <summary>
    /// The choices made on IxnoVan's breeding pages, on the screen against stubs/Servers, shown where the app
    /// shows them back: the insemination's sexing method and calf sex, the inseminator order's estrus category
    /// and its bull among the last ordered.
    /// </summary>
    [Collection("Xamarin.Forms")]
    public class BreedingChoicesTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public BreedingChoicesTests(SignedInIxnoVan app)
        {
            _app = app;
            HealthTests.Home(_app);
        }

        /// <summary>The field under the label shows the text.</summary>
        private void Shows(string label, string text) => Assert.Equal(_app.Row(label) + 1, _app.Row(text, label));

        [Fact]
        public void InseminationKeepsTheSexingMethodAndCalfSexPicked()
        {
            _app.Open("Animal list", "] ♀ Bella", "[button] Estrus calendar head", "[button] Register insemination");
            _app.On("tap", _app.Row("Bull type *") + 1);
            _app.Tap("[item] From the bull list");
            _app.On("tap", _app.Row("[imagebutton]", "Bull identity"));
            _app.Tap("[item] CH 120.0009.0001.2 Vigor");
            _app.On("tap", _app.Row("[imagebutton]", "Sexing method"));
            _app.Tap("[item] Sexcel");
            _app.On("tap", _app.Row("[imagebutton]", "Gender"));
            _app.Tap("[item] Female");
            _app.Tap("[button] Submit zo insemination");
            _app.Shown("=== Estrus calendar head");
            // Opened again from the edit icon of its row in the estrus history: what the server keeps.
            _app.Open("Animal list", "] ♀ Bella", "[button] Estrus history");
            _app.On("tap", _app.Row("[tap]", "Insemination number:") + 1);

            Shows("Sexing method", "Sexcel");
            Shows("Gender", "Female");
        }

        [Fact]
        public void InseminatorOrderShowsItsEstrusCategoryAndOffersItsBullAsLastOrdered()
        {
            _app.Menu("User profile");
            // Typed once the profile has loaded (its holding's street shows), else the loaded profile replaces it.
            _app.On("type", _app.Row("[entry]", "Dorfstrasse 1"), "0795550000");
            _app.Tap("[button] Save");
            _app.Row("[entry] Search:");
            _app.Open("Animal list", "] ♀ Lotti", "[button] Estrus calendar head", "[button] Order aldero inseminator");
            _app.On("tap", _app.Row("[image]", "Estrus category"));
            _app.Tap("[item] Weak");
            Shows("Estrus category", "Weak");
            _app.On("tap", _app.Row("[image]", "Bull type"));
            _app.Tap("[button] Bull selection type 02");
            _app.Tap("[link] Vigor");
            _app.On("tap", _app.Row("[image]", "Insemination service region selection"));
            _app.Tap("Emmental");
            var record = _app.Row("[button]", "Recording message");
            _app.On("tap", record);
            _app.On("tap", record + 2);
            _app.Tap("[button] Order aldero inseminator");
            _app.Shown("Insemination ordering successful");
            _app.Tap("[button] Ok");
            _app.Shown("=== Estrus calendar head");

            _app.Tap("[button] Order aldero inseminator");
            _app.On("tap", _app.Row("[image]", "Bull type"));
            _app.Tap("[button] Bull selection type 01");
            _app.Tap("[item] Vigor, Vigor (BV)");
            Shows("Bull type", "Bull selection type 01");
            _app.Row("Vigor (BV)", "Bull selection type 01");
        }
    }
}
