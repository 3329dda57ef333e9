using System.Linq;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ViewModels;
using Taldara.Components.XamarinForms;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Notifications
{
    [Collection("Xamarin.Forms")]
    public class BirthNotificationTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public BirthNotificationTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        [Fact]
        public void BirthIsNotifiedWithMotherFatherBullAndRace()
        {
            var viewModel = _app.ViewModel<ScBirthNotificationViewModel>("Page-BirthNotification");
            _app.Run(viewModel.InitializeAsync);
            _app.Run(() => ((AsyncCommand)viewModel.SelectEarTagCommand).RunAsync(null), "CH 120.0010.0103.8");
            _app.Run(() => ((AsyncCommand)viewModel.SelectRaceCommand).RunAsync(null), "Braunvieh");
            _app.Run(() => ((AsyncCommand)viewModel.SelectRaceColorCommand).RunAsync(null), "braun");
            _app.Run(() => ((AsyncCommand)viewModel.SelectGenderCommand).RunAsync(null), "Female");
            _app.Run(() => ((AsyncCommand)viewModel.SelectMotherEarTagCommand).RunAsync(null), "CH 120.0001.0002.4");
            viewModel.FatherEarTagNumber = "CH 120.0009.0001.2";
            viewModel.Name = "Flora";
            _app.Run(() => ((AsyncCommand)viewModel.SendNotificationCommand).RunAsync(null));
            Assert.Empty(_app.Alerts);
            string name = null;
            _app.Run(async () => name = (await Autofac.ResolutionExtensions.Resolve<ISCEartagQueryManager>(_app.Start.AppContainer).GetCattleStatusDataAsync("CH 120.0010.0103.8")).Name);
            Assert.Equal("Flora", name);
        }

        [Fact]
        public void DeathBirthIsNotified()
        {
            var viewModel = _app.ViewModel<ImprovedDeathBirthNotificationViewModel>("Page-DeathBirthNotification");
            _app.Run(viewModel.InitializeAsync);
            _app.Run(() => ((AsyncCommand)viewModel.SelectRaceCommand).RunAsync(null), "Braunvieh");
            _app.Run(() => ((AsyncCommand)viewModel.SelectRaceColorCommand).RunAsync(null), "braun");
            _app.Run(() => ((AsyncCommand)viewModel.SelectGenderCommand).RunAsync(null), "[item] Male");
            _app.Run(() => ((AsyncCommand)viewModel.SelectMotherEarTagCommand).RunAsync(null), "CH 120.0001.0001.7");
            _app.Run(() => ((AsyncCommand)viewModel.SelectTimeOfDeathCommand).RunAsync(null), "[item]");
            viewModel.FatherEarTagNumber = "CH 120.0009.0001.2";
            _app.Run(() => ((AsyncCommand)viewModel.SendNotificationCommand).RunAsync(null));

            Assert.Empty(_app.Alerts);
        }
    }
}
