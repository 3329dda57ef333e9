using System.Linq;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ViewModels;
using Taldara.Components.XamarinForms;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Notifications
{
    [Collection("Xamarin.Forms")]
    public class BirthNotificationTests : IClassFixture<NotifApp>
    {
        private readonly NotifApp _app;

        public BirthNotificationTests(NotifApp app)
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
            Assert.Equal("Flora", _app.Get(() => Autofac.ResolutionExtensions.Resolve<ISCEartagQueryManager>(_app.Start.AppContainer).GetCattleStatusDataAsync("CH 120.0010.0103.8")).Name);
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
