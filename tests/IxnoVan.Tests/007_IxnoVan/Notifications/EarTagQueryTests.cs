using IxnoVan.ViewModels;
using Taldara.Components.XamarinForms;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Notifications
{
    [Collection("Xamarin.Forms")]
    public class EarTagQueryTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public EarTagQueryTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        [Fact]
        public void StatusOfAnEarTagIsShown()
        {
            var viewModel = _app.ViewModel<SCEarTagQueryViewModel>("Page-EarTagQuery");
            viewModel.EarTagQueryNumber = "CH 120.0001.0002.4";
            _app.Run(() => ((AsyncCommand<object>)viewModel.TapAnimalStatusButtonCommand).RunAsync(null));

            Assert.Empty(_app.Alerts);
            Assert.Equal("Fiona", Assert.IsType<AnimalStatusViewModel>(_app.Top.BindingContext).StatusData.Name);
        }
    }
}
