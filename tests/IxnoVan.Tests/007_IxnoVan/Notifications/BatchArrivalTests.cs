using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using IxnoVan.ViewModels;
using Taldara.Components.ComponentMessaging;
using Xamarin.Forms;
using Xunit;
using Localized = IxnoVan.Localizations.Localized;
using ValmelinLocalized = VALMELIN.Localizations.Localized;

namespace IxnoVan.Tests.IxnoVanApp.Notifications
{
    /// <summary>The cattle batch arrival from the seed's holding with a valid husbandry number, entered on the screen.</summary>
    [Collection("Xamarin.Forms")]
    public class BatchArrivalTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public BatchArrivalTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        private string Row(string text) => _app.Screen.Render().Split('\n').First(line => line.Contains(text) && char.IsDigit(line[0])).Split('.')[0];

        [Fact]
        public void TwoAnimalsThatLeftTheValidHoldingAWeekAgoArrive() => _app.Run(() =>
        {
            SubmitCattleBatchArrivalNotificationResultMessage result = null;
            _app.Start.AppContainer.Resolve<IMessageHub>().Subscribe<SubmitCattleBatchArrivalNotificationResultMessage>(message => { result = message; return Task.CompletedTask; });
            _app.Tap("[tab] " + Localized.titleNotifications);
            _app.Tap(Localized.btnCattleBatchArrivalNotification);
            Device.DeviceHost.RunUntil(() => Shell.Current.CurrentPage.BindingContext is CattleBatchArrivalViewModel);
            var viewModel = (CattleBatchArrivalViewModel)Shell.Current.CurrentPage.BindingContext;
            _app.Screen.Execute($"pick {Row("[date]")} {DateTime.Today.AddDays(-7):yyyy-MM-dd}");
            _app.Screen.Execute($"type {Row("[entry]")} 123456.5");
            _app.Tap(ValmelinLocalized.lblCattleBatchArrivalShowCattleList);
            _app.Tap("Rosi");
            _app.Tap("Heidi");
            _app.Tap(Localized.btnMultiSelectionConfirm);
            // The breeding organisation's field, below its caption, shows only its arrow while nothing is picked.
            _app.Screen.Execute($"tap {int.Parse(Row(ValmelinLocalized.lblRegisterBirthBreedingOrganisation)) + 1}");
            _app.Tap("Braunvieh Schweiz");
            _app.Tap(ValmelinLocalized.btnSubmitCattleBatchArrivalNotification);
            _app.Tap("[button] OK");

            Assert.Empty(_app.Alerts);
            Assert.True(result.IsSuccess, result.Description);
            Assert.Empty(viewModel.SelectedCattleList);
            return Task.CompletedTask;
        });
    }
}
